// Plain stand-in for the Unity engine, which can't run here: only what the scripts in src/ call.
// No rendering and no physics. Engine is the host's side: it empties the scene and plays one frame
// at a time; the host sets the coming frame's Input and reports triggers with SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine {

    public static class Engine {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour script, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

        public static void Clear() {
            objects.Clear();
            invokes.Clear();
            Time.time = 0;
            Time.timeScale = 1;
        }

        public static void Frame(float seconds) {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            var scripts = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started)) {
                script.started = true;
                script.Call("Start");
            }
            foreach (var script in scripts) {
                script.Call("Update");
            }
            foreach (var due in invokes.Where(i => i.time <= Time.time).ToList()) {
                invokes.Remove(due);
                due.script.Call(due.method);
            }
            Input.keysDown.Clear();
            Input.mouseButtonUp = false;
        }
    }

    public class Component {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component {
        internal bool started;

        public static void print(object message) { Console.WriteLine(message); }

        public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }

        internal void Call(string methodName, object value = null) {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class GameObject {
        public string name, tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new() {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

        /// <summary>
        /// A method that no script defines is skipped without a word here, while Unity's
        /// SendMessage by default logs an error when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName, object value = null) {
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) {
                script.Call(methodName, value);
            }
        }
    }

    public class Transform : Component {
        public Vector3 localPosition;
        public Quaternion localRotation;
        public Transform parent;

        // A parent doesn't offset its children: nothing in the scene moves under one.
        public Vector3 position { get { return localPosition; } set { localPosition = value; } }

        public void Rotate(float x, float y, float z) {
            var angles = localRotation.eulerAngles;
            // The % keeps a negative sum negative, so eulerAngles can read below 0 here, while
            // Unity reports them from 0 up to 360; nor does this compose rotations as Unity does.
            localRotation = Quaternion.Euler((angles.x + x) % 360, (angles.y + y) % 360, (angles.z + z) % 360);
        }
    }

    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public float this[int index] {
            get { return index == 0 ? x : index == 1 ? y : z; }
            // Any index other than 0 or 1 reads and writes z here, where Unity throws for an index
            // outside 0 to 2.
            set { if (index == 0) x = value; else if (index == 1) y = value; else z = value; }
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
            t = Math.Clamp(t, 0, 1);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString() { return $"({x:0.##}, {y:0.##}, {z:0.##})"; }
    }

    // Holds the Euler angles in degrees, not a real quaternion.
    public struct Quaternion {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
    }

    public struct Rect {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        public bool Contains(Vector3 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
    }

    public static class Time {
        public static float deltaTime, time, timeScale = 1;
    }

    public enum KeyCode { H, J }

    public static class Input {
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool mouseButtonUp;
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        /// <summary>
        /// Only button 0 can report a release here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseButtonUp; }
    }

    // The art is a blank placeholder: a texture is only its name.
    public class Texture {
        public string name;
    }

    public class GUITexture : Component {
        public Texture texture;
        public Rect pixelInset;

        public Rect GetScreenRect() { return pixelInset; }
    }

    public static class AudioListener {
        public static float volume = 1;
    }

    public static class Application {
        public static string loadedLevelName;
    }

    public class Collider : Component { }

    public class Rigidbody : Component {
        public bool isKinematic;
    }
}
