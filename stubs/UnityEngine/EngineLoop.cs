// Stand-in for the Unity engine: the player loop. It calls Awake and Start on each component,
// runs frames that call Update, and advances game time by Time.timeScale, so that due coroutine
// waits and repeating invokes run in the order they fall due.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameSeconds = 0.02f;

        // Set by Application.Quit; the host ends when it sees it.
        public static bool QuitRequested;

        private class Timer
        {
            public double due;
            public long order;
            public MonoBehaviour owner;
            public IEnumerator routine;
            public string method;
            public float rate;
        }

        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Timer> timers = new List<Timer>();
        private static double now;
        private static long order;

        // Empties the scene, so that a new one starts at time zero.
        public static void Reset()
        {
            behaviours.Clear();
            timers.Clear();
            Input.pressed.Clear();
            now = 0;
            QuitRequested = false;
            Time.timeScale = 1f;
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        // What a scene load does: Awake on every component, then Start on every component.
        public static void Begin()
        {
            Send("Awake");
            Send("Start");
        }

        public static void Frame()
        {
            now += FrameSeconds * Time.timeScale;
            Send("Update");
            for (Timer next = NextDue(); next != null; next = NextDue())
            {
                timers.Remove(next);
                if (next.routine != null)
                {
                    Resume(next.owner, next.routine);
                }
                else
                {
                    // Scheduled again before the call, so that a CancelInvoke inside it ends the repeat.
                    Add(new Timer { owner = next.owner, method = next.method, rate = next.rate, due = next.due + next.rate });
                    Find(next.owner.GetType(), next.method).Invoke(next.owner, null);
                }
            }
            Input.pressed.Clear();
        }

        public static void Advance(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / FrameSeconds); frames > 0; frames--)
            {
                Frame();
            }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Add(new Timer { owner = owner, routine = routine, due = now + ((WaitForSeconds)routine.Current).seconds });
            }
        }

        internal static void Schedule(MonoBehaviour owner, string method, float time, float rate)
        {
            Add(new Timer { owner = owner, method = method, rate = rate, due = now + time });
        }

        internal static void Cancel(MonoBehaviour owner, string method)
        {
            timers.RemoveAll(timer => timer.owner == owner && timer.method == method);
        }

        private static void Add(Timer timer)
        {
            timer.order = order++;
            timers.Add(timer);
        }

        private static Timer NextDue()
        {
            Timer first = null;
            foreach (Timer timer in timers)
            {
                if (timer.due <= now + 1e-6 && (first == null || timer.due < first.due || (timer.due == first.due && timer.order < first.order)))
                {
                    first = timer;
                }
            }
            return first;
        }

        private static void Send(string message)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                Find(behaviour.GetType(), message)?.Invoke(behaviour, null);
            }
        }

        // The method without arguments of that name, public or private, on the type or the nearest
        // base class that declares it, as Unity finds its messages.
        private static MethodInfo Find(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    return method;
                }
            }
            return null;
        }
    }
}
