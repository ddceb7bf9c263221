// Stand-in for Unity's scenes and UI: LoadScene records the scene that the host builds next.
namespace UnityEngine.SceneManagement { public static class SceneManager { public static string next; public static void LoadScene(string sceneName) => next = sceneName; } }
namespace UnityEngine.UI { public class Text : Component { public string text; } public class Button : Component { } }
