// Stand-in for the Unity player's frame loop: the part of the engine that the host (the example,
// the tests) drives. Each frame runs what was posted to the frame thread, Start once for new
// behaviours, Update for the active ones, then coroutines and invokes that are due. Exceptions
// thrown by the game's code are printed and the frames go on, as in Unity.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The fixed frame step in seconds.</summary>
        public const float FrameTime = 1f / 30f;

        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Invocation> invocations = new List<Invocation>();
        private static readonly FrameContext context = new FrameContext();
        private static Touch? pendingTouch;

        /// <summary>Where printed lines go; the console by default.</summary>
        public static Action<string> Output = Console.WriteLine;

        private sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due, repeat;
        }

        /// <summary>Runs what is posted to it in the next frame, on the frame thread.</summary>
        private sealed class FrameContext : SynchronizationContext
        {
            public readonly ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>> posted = new ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>>();
            public override void Post(SendOrPostCallback d, object state) { posted.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state)); }
            public override void Send(SendOrPostCallback d, object state) { d(state); }
            public override SynchronizationContext CreateCopy() { return this; }
        }

        /// <summary>Makes the calling thread the frame thread; Frame does it too.</summary>
        public static void Attach()
        {
            if (SynchronizationContext.Current != context)
                SynchronizationContext.SetSynchronizationContext(context);
        }

        /// <summary>A touch seen by Input during the next frame only.</summary>
        public static void Touch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
        {
            pendingTouch = new Touch { phase = phase, position = position, deltaPosition = deltaPosition };
        }

        /// <summary>Runs frames for that much game time, as fast as possible or paced to real time.</summary>
        public static void Run(float seconds, bool paced = false)
        {
            var clock = Stopwatch.StartNew();
            int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < frames && !Application.isQuitting; i++)
            {
                Frame();
                if (paced)
                {
                    int ahead = (int)((i + 1) * FrameTime * 1000 - clock.ElapsedMilliseconds);
                    if (ahead > 0) Thread.Sleep(ahead);
                }
            }
        }

        public static void Frame()
        {
            Attach();
            if (Time.frameCount > 0) Time.time += FrameTime;
            Time.deltaTime = FrameTime;
            Time.frameCount++;
            Input.current = pendingTouch;
            pendingTouch = null;

            KeyValuePair<SendOrPostCallback, object> post;
            int count = context.posted.Count;
            for (int i = 0; i < count && context.posted.TryDequeue(out post); i++)
                guard(() => post.Key(post.Value));

            foreach (var b in behaviours.ToArray())
                if (!b.started && b.enabled && b.gameObject.activeInHierarchy)
                {
                    b.started = true;
                    call(b, "Start");
                }
            foreach (var b in behaviours.ToArray())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy)
                    call(b, "Update");

            foreach (var b in behaviours.ToArray())
                if (b.gameObject.activeInHierarchy)
                    foreach (var c in b.coroutines.ToArray())
                        if (!c.stopped && Time.time >= c.resumeAt)
                            step(c);

            foreach (var inv in invocations.ToArray())
            {
                if (!invocations.Contains(inv) || Time.time + FrameTime / 2 < inv.due) continue;
                if (inv.repeat >= 0) inv.due += inv.repeat > 0 ? inv.repeat : FrameTime;
                else invocations.Remove(inv);
                call(inv.owner, inv.method);
            }
            Input.current = null;
        }

        internal static void register(MonoBehaviour behaviour) { behaviours.Add(behaviour); }

        internal static void print(string line) { Output(line); }

        private static void guard(Action action)
        {
            try { action(); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
        }

        private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        /// <summary>Calls the most derived method of that name without parameters, whatever its
        /// visibility; nothing when there is none. Exceptions are printed.</summary>
        internal static object call(MonoBehaviour target, string method)
        {
            var key = new KeyValuePair<Type, string>(target.GetType(), method);
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = target.GetType(); m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = m;
            }
            if (m == null) return null;
            object result = null;
            guard(() => result = m.Invoke(target, null));
            return result;
        }

        /// <summary>Runs a coroutine to its next yield.</summary>
        internal static void step(Coroutine c)
        {
            bool more = false;
            guard(() => more = c.routine.MoveNext());
            if (!more || c.stopped)
            {
                c.stopped = true;
                c.owner.coroutines.Remove(c);
                return;
            }
            var wait = c.routine.Current as WaitForSeconds;
            c.resumeAt = wait != null ? Time.time + wait.seconds - FrameTime / 2 : Time.time + FrameTime / 2;
        }

        internal static void schedule(MonoBehaviour owner, string method, float time, float repeat)
        {
            invocations.Add(new Invocation { owner = owner, method = method, due = Time.time + time, repeat = repeat });
        }

        internal static void cancel(MonoBehaviour owner, string method)
        {
            invocations.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
        }
    }
}
