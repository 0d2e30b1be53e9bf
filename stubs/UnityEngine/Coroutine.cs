// Stand-in for UnityEngine.Coroutine: a running coroutine, stepped by the PlayerLoop.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly string m_Method;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal int m_LastFrame = -1;

        float m_ResumeAt = -1f;
        Coroutine m_WaitCoroutine;
        WWW m_WaitWWW;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            m_Owner = owner;
            m_Method = method;
            m_Stack.Push(routine);
        }

        internal void ClearWait()
        {
            m_ResumeAt = -1f;
            m_WaitCoroutine = null;
            m_WaitWWW = null;
        }

        // What the coroutine yielded decides when it goes on: null (next frame), WaitForSeconds, WWW,
        // another Coroutine (a nested IEnumerator is run by the PlayerLoop itself).
        internal void Wait(object yielded)
        {
            WaitForSeconds w = yielded as WaitForSeconds;
            if (w != null) { m_ResumeAt = Time.time + w.m_Seconds; return; }
            m_WaitCoroutine = yielded as Coroutine;
            m_WaitWWW = yielded as WWW;
        }

        internal bool Ready()
        {
            if (m_ResumeAt >= 0f) return Time.time >= m_ResumeAt;
            if (m_WaitCoroutine != null) return m_WaitCoroutine.m_Done;
            if (m_WaitWWW != null) return m_WaitWWW.isDone;
            return true;
        }
    }
}
