// A plain stand-in for Unity's scene manager.
namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
}

public static class SceneManager
{
    private static Scene activeScene;

    public static void LoadScene(int sceneBuildIndex) => activeScene.buildIndex = sceneBuildIndex;

    public static Scene GetActiveScene() => activeScene;
}
