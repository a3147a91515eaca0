// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement). Scenes are made by
// the builders the start program registers with Motor.SahneEkle; a load happens on a later frame.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public static class SceneManager
    {
        internal static Scene aktifSahne;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => aktifSahne;

        public static AsyncOperation LoadSceneAsync(string sceneName) => Motor.SahneIste(sceneName);

        internal static void Sifirla()
        {
            aktifSahne = default(Scene);
            sceneLoaded = null;
        }

        internal static void Yuklendi() => sceneLoaded?.Invoke(aktifSahne, LoadSceneMode.Single);
    }
}
