// Stand-in for Unity's SceneManager: the scenes in the build are the code that builds them, by index.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static readonly List<Action> scenesInBuild = new List<Action>();
        static AsyncOperation loading;

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            loading = new AsyncOperation(sceneBuildIndex);
            return loading;
        }

        // Drops the loaded scene but what DontDestroyOnLoad keeps, and builds the scene asked for.
        internal static void FinishLoading()
        {
            if (loading == null)
                return;
            AsyncOperation operation = loading;
            loading = null;
            PlayerLoop.objects.RemoveAll((o) => !IsKept(o));
            PlayerLoop.coroutines.RemoveAll((c) => !PlayerLoop.objects.Contains(c.owner.gameObject));
            scenesInBuild[operation.sceneBuildIndex]();
            operation.isDone = true;
        }

        static bool IsKept(GameObject gameObject)
        {
            return gameObject.keptOnLoad || (gameObject.transform.parent != null && IsKept(gameObject.transform.parent.gameObject));
        }
    }
}
