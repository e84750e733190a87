// Stand-in for Unity's scene loading (namespace UnityEngine.SceneManagement): loading a scene ends
// the current one, destroying its objects; the new scene is whatever the host builds next.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "Main" };

        public static void LoadScene(string sceneName)
        {
            Engine.clear();
            active = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene() => active;
    }
}
