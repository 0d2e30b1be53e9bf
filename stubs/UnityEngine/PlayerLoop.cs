// Part of the Unity stand-in: one frame of Unity's player loop (Start, Update, Invoke timers, coroutines,
// LateUpdate, end-of-frame Destroy). The host program (stubs/UnityPlayer) calls Frame about 30 times a second.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public float at;
            public float repeat;
        }

        class DestroyEntry
        {
            public Object target;
            public float at;
        }

        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<DestroyEntry> s_Destroys = new List<DestroyEntry>();

        // Runs one frame that lasts deltaTime seconds.
        public static void Frame(float deltaTime)
        {
            Time.Advance(deltaTime);
            Input.NextFrame();
            AndroidJavaHost.Deliver();
            MonoBehaviour[] scripts = Scripts();
            foreach (MonoBehaviour mb in scripts)
            {
                if (mb.m_Destroyed || mb.m_Started || !mb.m_Awoken || !mb.isActiveAndEnabled) continue;
                mb.m_Started = true;
                IEnumerator e = Messages.Call(mb, "Start") as IEnumerator;
                if (e != null) mb.StartCoroutine(e);
            }
            // No FixedUpdate message is sent in this loop, while Unity calls FixedUpdate on its
            // fixed time step, zero or more times a frame, before Update.
            foreach (MonoBehaviour mb in scripts)
                if (!mb.m_Destroyed && mb.m_Started && mb.isActiveAndEnabled) Messages.Call(mb, "Update");
            RunInvokes();
            StepCoroutines();
            foreach (MonoBehaviour mb in Scripts())
                if (!mb.m_Destroyed && mb.m_Started && mb.isActiveAndEnabled) Messages.Call(mb, "LateUpdate");
            // OnGUI gets a single call per frame here. Its event is MouseUp if mouse button 0 was
            // released this frame and Repaint otherwise. Unity calls OnGUI several times a frame,
            // with a Layout event ahead of each other event.
            Event.current = new Event { type = Input.GetMouseButtonUp(0) ? EventType.MouseUp : EventType.Repaint, mousePosition = Input.mousePosition };
            foreach (MonoBehaviour mb in Scripts())
                if (!mb.m_Destroyed && mb.m_Started && mb.isActiveAndEnabled) Messages.Call(mb, "OnGUI");
            RunDestroys();
        }

        static MonoBehaviour[] Scripts()
        {
            List<MonoBehaviour> r = new List<MonoBehaviour>();
            foreach (GameObject go in SceneObjects.All())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null) r.Add(mb);
                }
            }
            return r.ToArray();
        }

        // ---- Destroy ----

        internal static void QueueDestroy(Object obj, float delay)
        {
            s_Destroys.Add(new DestroyEntry { target = obj, at = Time.time + delay });
        }

        static void RunDestroys()
        {
            foreach (DestroyEntry d in s_Destroys.ToArray())
            {
                if (d.at > Time.time) continue;
                s_Destroys.Remove(d);
                SceneObjects.DestroyNow(d.target);
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { target = mb, method = method, at = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            s_Invokes.RemoveAll(i => i.target == (object)mb && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry i in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(i)) continue;
                if (i.target.m_Destroyed) { s_Invokes.Remove(i); continue; }
                if (i.at > Time.time) continue;
                if (i.repeat > 0f) i.at += i.repeat;
                else if (i.repeat < 0f) s_Invokes.Remove(i);
                IEnumerator e = Messages.Call(i.target, i.method) as IEnumerator;
                if (e != null) i.target.StartCoroutine(e);
            }
        }

        // ---- Coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!mb.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(mb, routine, methodName);
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb, string methodName)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (co.m_Owner == (object)mb && co.m_Method == methodName) Finish(co);
        }

        internal static void StopAllCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (co.m_Owner == (object)mb) Finish(co);
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            co.m_Stack.Clear();
            s_Coroutines.Remove(co);
        }

        static void StepCoroutines()
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done || co.m_LastFrame == Time.frameCount) continue;
                if (co.m_Owner.m_Destroyed || !co.m_Owner.m_GameObject.activeInHierarchy) { Finish(co); continue; }
                if (!co.Ready()) continue;
                Step(co);
            }
        }

        // Runs the coroutine until its next yield.
        static void Step(Coroutine co)
        {
            co.m_LastFrame = Time.frameCount;
            co.ClearWait();
            while (co.m_Stack.Count > 0 && !co.m_Done)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }
                if (co.m_Done) return;
                if (!moved) { co.m_Stack.Pop(); continue; }
                object cur = top.Current;
                IEnumerator nested = cur as IEnumerator;
                if (nested != null) { co.m_Stack.Push(nested); continue; }
                co.Wait(cur);
                return;
            }
            Finish(co);
        }
    }
}
