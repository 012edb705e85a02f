// Stand-in for Unity's Coroutine: a running IEnumerator and what it waits for.
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        object waitingFor;
        double resumeAt;
        int frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        // Runs up to the next yield; false once the routine has ended.
        internal bool Step()
        {
            frame = PlayerLoop.frame;
            if (!routine.MoveNext())
                return false;
            waitingFor = routine.Current;
            if (waitingFor is WaitForSeconds wait)
                resumeAt = PlayerLoop.time + wait.seconds;
            return true;
        }

        internal bool Ready()
        {
            if (waitingFor is WaitForSeconds)
                return PlayerLoop.time >= resumeAt;
            if (waitingFor is AsyncOperation operation)
                return operation.isDone;
            return frame < PlayerLoop.frame;
        }
    }
}
