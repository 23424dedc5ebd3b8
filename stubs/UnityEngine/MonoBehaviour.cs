// Stand-in for the Unity engine (not Unity itself): MonoBehaviour with its coroutines and
// repeating invokes on game time, and the messages that Unity finds by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal IEnumerator routine;
        internal float resumeAt;
        internal int frame;
        internal bool done;

        internal bool Ready
        {
            get { return Time.time >= resumeAt - 0.0001f && Player.frameCount > frame; }
        }

        internal void Step()
        {
            try
            {
                done = !routine.MoveNext();
            }
            catch (Exception e)
            {
                Player.Caught(e);
                done = true;
            }
            if (done)
            {
                return;
            }
            // null (or anything else) waits for the next frame; WaitForSeconds for game time.
            WaitForSeconds w = routine.Current as WaitForSeconds;
            // Yielding a Coroutine or an AsyncOperation therefore resumes on the next frame here,
            // while Unity waits until that coroutine or load has finished.
            frame = w == null ? Player.frameCount : -1;
            resumeAt = w == null ? 0 : Time.time + w.seconds;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();
        internal List<Repeat> repeats = new List<Repeat>();

        internal class Repeat
        {
            internal string method;
            internal float next, rate;
        }

        internal void ResetState()
        {
            awoken = started = false;
            coroutines = new List<Coroutine>();
            repeats = new List<Repeat>();
        }

        internal void AwakeOnce()
        {
            if (!awoken && gameObject.activeInHierarchy)
            {
                awoken = true;
                Player.Message(this, "Awake");
            }
        }

        internal void StopAll()
        {
            foreach (Coroutine c in coroutines)
            {
                c.done = true;
            }
            coroutines.Clear();
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { routine = routine };
            coroutines.Add(c);
            c.Step();
            if (c.done)
            {
                coroutines.Remove(c);
            }
            return c;
        }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Player.FindMethod(GetType(), methodName, 0);
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in coroutines.Where(c => c.routine.GetType().Name.Contains("<" + methodName + ">")).ToList())
            {
                c.done = true;
                coroutines.Remove(c);
            }
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine.done = true;
            coroutines.Remove(routine);
        }

        public void StopAllCoroutines()
        {
            StopAll();
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            repeats.Add(new Repeat { method = methodName, next = Time.time + time, rate = repeatRate });
        }

        /// <summary>The frame's part for this behaviour after Update: due invokes, then coroutines.</summary>
        internal void RunTimers()
        {
            foreach (Repeat r in repeats.ToList())
            {
                if (Time.time >= r.next - 0.0001f && !destroyed)
                {
                    r.next += r.rate;
                    Player.Message(this, r.method);
                }
            }
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.done && c.Ready && gameObject.activeInHierarchy && !destroyed)
                {
                    c.Step();
                }
            }
            coroutines.RemoveAll(c => c.done);
        }
    }
}
