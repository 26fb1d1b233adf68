// Stand-in for the Unity engine's runtime services: time, touch input, 2D ray casts, the
// application's paths and network state, WWW downloads of local files, the console, and the
// yield instructions of coroutines.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    /// <summary>The host injects at most one touch per frame through Engine.Touch.</summary>
    public static class Input
    {
        internal static Touch? current;
        public static bool backButtonLeavesApp;

        public static int touchCount { get { return current.HasValue ? 1 : 0; } }

        public static Touch GetTouch(int index)
        {
            if (index != 0 || !current.HasValue) throw new ArgumentOutOfRangeException("index");
            return current.Value;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Vector2 point;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        /// <summary>With a zero direction: the front (lowest z) active collider holding the point.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            BoxCollider2D best = null;
            foreach (var c in Object.FindObjectsOfType<BoxCollider2D>())
                if (c.enabled && c.Holds(origin) && (best == null || c.transform.position.z <= best.transform.position.z))
                    best = c;
            return new RaycastHit2D { collider = best, point = origin };
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    /// <summary>The paths and the network state are set by the host.</summary>
    public static class Application
    {
        public static string persistentDataPath = ".";
        public static string dataPath = ".";
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isQuitting { get; private set; }
        public static void Quit() { isQuitting = true; }
    }

    /// <summary>Reads jar:file://A!/B and file:// URLs from disk at once; anything else gives no
    /// bytes; the texture is always a blank placeholder.</summary>
    public class WWW
    {
        public WWW(string url)
        {
            string path = null;
            if (url != null && url.StartsWith("jar:file://"))
            {
                string rest = url.Substring("jar:file://".Length);
                int bang = rest.IndexOf("!/");
                path = bang < 0 ? rest : Path.Combine(rest.Substring(0, bang), rest.Substring(bang + 2));
            }
            else if (url != null && url.StartsWith("file://"))
                path = url.Substring("file://".Length);

            if (path != null && File.Exists(path))
                bytes = File.ReadAllBytes(path);
        }

        public bool isDone { get { return true; } }
        public byte[] bytes { get; private set; }
        public Texture2D texture { get { return new Texture2D(64, 64) { name = "placeholder" }; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.print(message == null ? "Null" : message.ToString()); }
        public static void LogException(Exception exception) { Engine.print(exception.ToString()); }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
}
