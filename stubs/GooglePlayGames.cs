// Stand-in for the Google Play Games plug-in (namespace GooglePlayGames), not the service: GPGS.cs
// imports the namespace and calls nothing, so it holds one empty class.
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
    }
}
