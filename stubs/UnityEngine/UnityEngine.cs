// A stand-in for Unity's engine, not Unity itself: only the members that the game's scripts call,
// each doing its work in plain C#, plus the levers that the host (example/, the tests) needs in
// Unity's place: the clock (MonoBehaviour.PassTime), the key down this frame (Input.keyDown),
// the data folder (Application.dataPath), the level asked for and whether the game asked to quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        //what falls due later, in order of time and then of scheduling, and the clock it runs on
        private static readonly PriorityQueue<Action, (float, long)> due = new PriorityQueue<Action, (float, long)>();
        private static long scheduled;
        private static float now;

        //calls a method of this behaviour by name, public or not, as Unity sends its messages
        public void SendMessage(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing method does nothing here; Unity logs an error when no receiver is found.
            if (method != null)
            {
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        //calls the named method after time seconds, then again every repeatRate seconds
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Action repeat = null;
            repeat = () =>
            {
                SendMessage(methodName);
                After(repeatRate, repeat);
            };
            After(time, repeat);
        }

        //runs the routine up to its first yield; a WaitForSeconds resumes it that many seconds later
        public void StartCoroutine(IEnumerator routine)
        {
            Resume(routine);
        }

        private static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                // Anything but a WaitForSeconds, null included, resumes at once inside this call;
                // Unity resumes after a yield of null on the next frame.
                After(wait != null ? wait.seconds : 0, () => Resume(routine));
            }
        }

        private static void After(float seconds, Action run)
        {
            if (seconds <= 0)
            {
                run();
            }
            else
            {
                due.Enqueue(run, (now + seconds, scheduled++));
            }
        }

        //lets the given seconds pass, running what falls due in that time in time order
        public static void PassTime(float seconds)
        {
            float end = now + seconds;
            while (due.TryPeek(out Action run, out (float at, long) when) && when.at <= end)
            {
                due.Dequeue();
                now = when.at;
                run();
            }
            now = end;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class SpriteRenderer
    {
        public bool enabled { get; set; } = true;
    }

    public class Transform
    {
        public Vector3 position { get; set; }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static Color red { get { return new Color(1, 0, 0, 1); } }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    //a material's colours, by property name ("_Color" is the main one)
    public class Material
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Color GetColor(string name)
        {
            colors.TryGetValue(name, out Color color);
            return color;
        }

        public void SetColor(string name, Color color)
        {
            colors[name] = color;
        }
    }

    public static class Input
    {
        //the key that the host says went down this frame, by Unity's name ("escape", "space")
        public static string keyDown { get; set; }

        public static bool GetKeyDown(string name)
        {
            // An unknown key name gives false here; Unity throws for it.
            return name == keyDown;
        }
    }

    public static class Application
    {
        //the folder that the game reads its data from, as the host sets it
        public static string dataPath { get; set; }
        //the level asked for last, and whether the game asked to quit
        public static int loadedLevel { get; private set; }
        public static bool quitRequested { get; set; }

        public static void LoadLevel(int index)
        {
            // This only records the index; no scene is loaded.
            loadedLevel = index;
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text { get; set; }
    }
}
