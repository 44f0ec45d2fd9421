// Stand-in for Unity's SceneManager.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string loaded;
    /// <summary>
    /// Only records the name, unlike Unity, which loads the scene.
    /// </summary>
    public static void LoadScene(string sceneName) => loaded = sceneName;
}
