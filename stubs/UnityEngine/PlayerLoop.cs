// Stand-in for the engine's player loop: the loaded objects, the running coroutines, and one frame at a time.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static double time;
        internal static int frame;

        // One frame: the scene asked for is loaded, then Awake, Start, Update, and the coroutines whose wait is over.
        public static void RunFrame(string typed, float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            Input.inputString = typed;
            SceneManager.FinishLoading();
            foreach (MonoBehaviour behaviour in ActiveBehaviours().Where((b) => !b.awoken))
            {
                behaviour.awoken = true;
                behaviour.SendMessage("Awake");
            }
            foreach (MonoBehaviour behaviour in ActiveBehaviours().Where((b) => !b.started))
            {
                behaviour.started = true;
                behaviour.SendMessage("Start");
            }
            foreach (MonoBehaviour behaviour in ActiveBehaviours())
                behaviour.SendMessage("Update");
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutines.Contains(coroutine) && coroutine.Ready() && !coroutine.Step())
                    coroutines.Remove(coroutine);
            }
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            return objects.Where((o) => o.activeInHierarchy).SelectMany((o) => o.components.OfType<MonoBehaviour>()).ToList();
        }
    }
}
