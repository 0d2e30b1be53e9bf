// Stand-in for UnityEngine.AsyncOperation: work the stand-in finishes at once.
namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get { return true; } }
    }
}
