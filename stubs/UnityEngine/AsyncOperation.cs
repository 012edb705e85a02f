// Stand-in for Unity's AsyncOperation: a scene load, done at the start of the next frame.
namespace UnityEngine
{
    public class AsyncOperation
    {
        internal readonly int sceneBuildIndex;

        internal AsyncOperation(int sceneBuildIndex)
        {
            this.sceneBuildIndex = sceneBuildIndex;
        }

        public bool isDone { get; internal set; }
    }
}
