using GooglePlayGames; // Namespace
using System; // Namespace
using UnityEngine; // Namespace

/// <summary>
/// Each identifier must match the one the game service issued; nothing here checks them.
/// </summary>
public static class GPGS
{
    public const string leaderboard_top_players = "LEADERBOARD_ID_PLACEHOLDER"; // Constant variable that stores the leaderboard id we received from Google play console

    /// <summary>
    /// Ranks run from beginner up to king, each with its own id.
    /// </summary>
    public const string achievement_beginner = "ACHIEVEMENT_BEGINNER_ID_PLACEHOLDER";
    public const string achievement_amateur = "ACHIEVEMENT_AMATEUR_ID_PLACEHOLDER";
    public const string achievement_professional = "ACHIEVEMENT_PROFESSIONAL_ID_PLACEHOLDER";
    public const string achievement_master = "ACHIEVEMENT_MASTER_ID_PLACEHOLDER";
    public const string achievement_king = "ACHIEVEMENT_KING_ID_PLACEHOLDER";

}
