// Stand-in for the Unity engine's UnityEngine namespace: the members this project calls, and a clock the host steps to run coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class MonoBehaviour {
        static float now;
        static readonly List<(float due, Action run)> pending = new List<(float due, Action run)>();

        /// <summary>
        /// Moves the clock on by seconds, running what falls due in time order.
        /// </summary>
        public static void Step(float seconds) {
            float end = now + seconds;
            while (true) {
                int next = -1;
                for (int i = 0; i < pending.Count; i++) {
                    if (pending[i].due <= end && (next < 0 || pending[i].due < pending[next].due)) next = i;
                }
                if (next < 0) break;
                var item = pending[next];
                pending.RemoveAt(next);
                now = item.due;
                item.run();
            }
            now = end;
        }

        public void StartCoroutine(IEnumerator routine) {
            if (routine.MoveNext()) {
                float wait = (routine.Current as WaitForSeconds)?.seconds ?? 0;
                pending.Add((now + wait, () => StartCoroutine(routine)));
            }
        }

        public void Invoke(string methodName, float time) {
            pending.Add((now + time, () => SendMessage(methodName)));
        }

        /// <summary>
        /// Calls the script's method of that name, as the engine sends Awake and Start.
        /// </summary>
        public void SendMessage(string methodName) {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class WaitForSeconds {
        public readonly float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }

        public static void LogFormat(string format, params object[] args) {
            Console.WriteLine(format, args);
        }

        public static void LogError(object message) {
            Console.WriteLine(message);
        }
    }

    public class AndroidJavaClass {
    }
}
