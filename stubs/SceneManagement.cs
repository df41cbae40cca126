// A plain stand-in of the Unity engine's scene management.
namespace UnityEngine.SceneManagement;

public record struct Scene(string name);

public static class SceneManager
{
    static string active;
    public static Scene GetActiveScene() => new(active);

    public static void LoadScene(string name)
    {
        active = name;
        Engine.objects.Clear();
        Engine.scenes[name]();
    }
}
