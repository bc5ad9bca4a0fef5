// Stand-in for the Unity engine: only the members that the project calls, with the lifecycle the
// scripts rely on, prefab copying, and a game clock that a host moves forward with Time.Advance.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        public string name;

        /// <summary>
        /// Acts at once: it deactivates the object, so OnDisable runs, and drops it from the scene
        /// list. Unity waits until the end of the frame and also calls OnDestroy, and here a
        /// component passed alone is left as it is.
        /// </summary>
        public static void Destroy(Object obj) {
            if (obj is GameObject gameObject) {
                gameObject.SetActive(false);
                GameObject.scene.Remove(gameObject);
            }
        }

        // Copies every object that the original references, so the copy's references point into the copy.
        public static T Instantiate<T>(T original) where T : Object {
            // Unlike Unity, the copy keeps the original's name with no (Clone) suffix. Objects
            // outside the prefab that it references are also copied, not shared.
            var copies = new Dictionary<object, object>();
            var copy = (T)Copy(original, copies);
            GameObject.scene.AddRange(copies.Values.OfType<GameObject>());
            (copy as GameObject)?.SetActive(true);
            return copy;
        }

        static object Copy(object original, Dictionary<object, object> copies) {
            if (original is null or string or Delegate or ValueType) {
                return original;
            }
            if (copies.TryGetValue(original, out var copy)) {
                return copy;
            }
            copy = copies[original] = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
            if (copy is Array array) {
                for (int i = 0; i < array.Length; i++) {
                    array.SetValue(Copy(array.GetValue(i), copies), i);
                }
            }
            for (var type = original.GetType(); type != null; type = type.BaseType) {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    field.SetValue(copy, Copy(field.GetValue(original), copies));
                }
            }
            return copy;
        }

        public static T FindObjectOfType<T>() where T : Object =>
            GameObject.scene.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object {
        internal static readonly List<GameObject> scene = new();
        private readonly List<Component> components = new();

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        /// <summary>
        /// There are no parents here, so this is just activeSelf; in Unity an inactive parent also
        /// makes it false.
        /// </summary>
        public bool activeInHierarchy => activeSelf;

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf) {
                (component as MonoBehaviour)?.Activate();
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) {
            if (activeSelf == value) {
                return;
            }
            activeSelf = value;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) {
                if (value) {
                    behaviour.Activate();
                } else {
                    behaviour.SendMessage("OnDisable");
                }
            }
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component {
        public Vector3 position;
    }

    public class MonoBehaviour : Component {
        private bool awoken;

        internal void Activate() {
            if (!awoken) {
                awoken = true;
                SendMessage("Awake");
            }
            SendMessage("OnEnable");
        }

        internal void SendMessage(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

        /// <summary>
        /// The routine is not tied to this behaviour, so deactivating or destroying its object does
        /// not stop it, as it would in Unity.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => new Coroutine(routine);

        public void StopCoroutine(Coroutine routine) => routine.Stop();
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    }

    public class ParticleSystem : Component {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    // Runs at once to its first yield, then resumes when its WaitForSeconds has passed on the game clock.
    public sealed class Coroutine {
        private static readonly List<Coroutine> running = new();
        private readonly IEnumerator routine;
        private float resumeTime;

        internal Coroutine(IEnumerator routine) {
            this.routine = routine;
            running.Add(this);
            Step();
        }

        private void Step() {
            if (routine.MoveNext()) {
                // A yield other than WaitForSeconds resumes within the same Advance, whereas Unity
                // waits for the next frame.
                resumeTime = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
            } else {
                Stop();
            }
        }

        internal void Stop() => running.Remove(this);

        internal static void ResumeUntil(float time) {
            Coroutine next;
            while ((next = running.Where(c => c.resumeTime <= time).OrderBy(c => c.resumeTime).FirstOrDefault()) != null) {
                Time.time = next.resumeTime;
                next.Step();
            }
        }
    }

    public class WaitForSeconds {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time {
        public static float time { get; internal set; }

        // The one member that Unity lacks: the host moves the game clock forward.
        public static void Advance(float seconds) {
            float end = time + seconds;
            Coroutine.ResumeUntil(end);
            time = end;
        }
    }

    public static class Random {
        private static readonly System.Random source = new();

        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    // No sound device here: a clip played is not heard.
    public class AudioSource : Component {
        public void PlayOneShot(AudioClip clip) { }
    }

    public class AudioClip : Object { }

    public class TextAsset : Object {
        public string text;
    }

    public static class Resources {
        // Reads Resources/<path>.* beside the program; with no file, the asset is a blank placeholder.
        public static T Load<T>(string path) where T : Object, new() {
            var asset = new T { name = path };
            var file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").FirstOrDefault();
            if (file != null && asset is TextAsset textAsset) {
                textAsset.text = File.ReadAllText(file);
            }
            return asset;
        }
    }
}
