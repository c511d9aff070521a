// Stands in for the Unity engine.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static List<GameObject> objects = new();
    public static List<Action> buildSettings = new();

    public static void LoadScene(int sceneBuildIndex)
    {
        Console.WriteLine($"scene {sceneBuildIndex} loads");
        objects.Clear();
        MonoBehaviour.invokes.Clear();
        // Loads at once, unlike Unity, which finishes in the next frame.
        buildSettings[sceneBuildIndex]();
    }
}
