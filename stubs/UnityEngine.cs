// Stand-in for the Unity engine: the members the scripts call, plus Engine, the loop that the host (example/) drives. No rendering, physics or audio output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            // Only components are searched, so asking for GameObject gives an empty array in this
            // stub, unlike Unity.
            var found = Engine.Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Component>()).Where(type.IsInstanceOfType).ToArray();
            var result = Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return (Object[])result;
        }

        /// <summary>
        /// Unlike Unity, which copies the original's components and children, this stub makes a new
        /// object holding only a Transform, named after the original plus "(Clone)" and placed at
        /// the given position and rotation.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Engine.Objects.Add(this);
            AddComponent(typeof(Transform));
            foreach (var type in components)
            {
                AddComponent(type);
            }
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return GetComponent<Transform>(); } }
        public bool activeSelf { get { return active; } }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public void SetActive(bool value)
        {
            // Only the flag changes here; Unity also sends OnEnable or OnDisable and affects
            // children.
            active = value;
        }

        public static GameObject Find(string name)
        {
            return Engine.Objects.FirstOrDefault(o => o.active && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            var angles = rotation.eulerAngles;
            // Unlike Unity, which composes a true rotation, this stub adds the angles to stored
            // Euler angles and wraps each axis with %.
            rotation.eulerAngles = new Vector3((angles.x + xAngle) % 360, (angles.y + yAngle) % 360, (angles.z + zAngle) % 360);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal object Send(string message)
        {
            for (var type = GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                if (method != null)
                {
                    return method.Invoke(this, null);
                }
            }
            return null;
        }

        public void StartCoroutine(string methodName)
        {
            Engine.StartCoroutine((IEnumerator)Send(methodName));
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color(1, 0, 0, 1); } }

        public override string ToString()
        {
            return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
        }
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawSphere(Vector3 center, float radius)
        {
            // Prints a line to the console rather than drawing in the Scene view as Unity does.
            Console.WriteLine("Gizmos: sphere at " + center + ", radius " + radius + ", " + color);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Unlike Unity's platform storage, prefs live as key=value lines in this file in the
        /// working directory, read on first access and written only by Save.
        /// </summary>
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FileName))
                    {
                        foreach (var line in File.ReadAllLines(FileName))
                        {
                            var pair = line.Split('=', 2);
                            values[pair[0]] = pair[1];
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            int value;
            return int.TryParse(GetString(key), out value) ? value : 0;
        }

        public static string GetString(string key)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : "";
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(string name)
        {
            Engine.pendingLevel = name;
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(Engine.Scenes[index].Name);
        }

        public static void LoadLevelAsync(string name)
        {
            // Behaves exactly like LoadLevel here and returns nothing, unlike Unity's, which
            // returns an AsyncOperation and loads in the background.
            LoadLevel(name);
        }

        public static void OpenURL(string url)
        {
            // Only prints the address; Unity opens it in the browser.
            Console.WriteLine("Open URL: " + url);
        }

        public static void Quit()
        {
            // Only sets a flag; Engine.Frame then sends OnApplicationQuit and saves PlayerPrefs at
            // the end of that frame.
            Engine.quitRequested = true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Unlike Unity, which loads an asset and gives null when the path is missing, this
            // stub ignores the type and always returns a new empty object named by the path.
            var prefab = new GameObject(path);
            Engine.Objects.Remove(prefab);
            return prefab;
        }
    }

    public class AudioListener : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying;

        public void Play()
        {
            // No sound is played, and isPlaying is never cleared, unlike Unity.
            isPlaying = true;
        }
    }

    public static class Engine
    {
        public const float Step = 0.02f;
        public static readonly List<(string Name, Action Build)> Scenes = new List<(string Name, Action Build)>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static bool quit;
        internal static string pendingLevel;
        internal static bool quitRequested;
        static Action click;
        static readonly List<(IEnumerator Routine, float Wait)> routines = new List<(IEnumerator Routine, float Wait)>();

        public static void Load(string name)
        {
            Console.WriteLine("Loading scene " + name);
            foreach (var gameObject in Objects.ToList())
            {
                Destroy(gameObject);
            }
            routines.Clear();
            pendingLevel = null;
            click = null;
            quitRequested = false;
            quit = false;
            Application.loadedLevel = Scenes.FindIndex(scene => scene.Name == name);
            Application.loadedLevelName = name;
            Scenes[Application.loadedLevel].Build();
        }

        public static void Destroy(GameObject gameObject)
        {
            gameObject.destroyed = true;
            foreach (var component in gameObject.GetComponents<Component>())
            {
                component.destroyed = true;
            }
            Objects.Remove(gameObject);
        }

        public static void Click(Action button)
        {
            click = button;
        }

        public static void Press(KeyCode key)
        {
            Input.held.Add(key);
        }

        public static void Send(string message)
        {
            foreach (var behaviour in Behaviours().Where(b => b.gameObject.activeSelf))
            {
                behaviour.Send(message);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();
        }

        static bool Running(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeSelf;
        }

        internal static void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((routine, Wait(routine)));
            }
        }

        static float Wait(IEnumerator routine)
        {
            var wait = routine.Current as WaitForSeconds;
            return wait == null ? 0 : wait.seconds;
        }

        public static void Frame()
        {
            foreach (var behaviour in Behaviours())
            {
                if (!behaviour.started && Running(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
            foreach (var behaviour in Behaviours())
            {
                if (behaviour.started && Running(behaviour))
                {
                    behaviour.Send("Update");
                }
            }
            if (click != null)
            {
                click();
                click = null;
            }
            for (int i = 0; i < routines.Count; i++)
            {
                var wait = routines[i].Wait - Step * Time.timeScale;
                if (wait > 0)
                {
                    routines[i] = (routines[i].Routine, wait);
                }
                else if (routines[i].Routine.MoveNext())
                {
                    routines[i] = (routines[i].Routine, Wait(routines[i].Routine));
                }
                else
                {
                    routines.RemoveAt(i--);
                }
            }
            Input.held.Clear();
            if (quitRequested)
            {
                Quit();
            }
            else if (pendingLevel != null)
            {
                Load(pendingLevel);
            }
        }

        public static void Run(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds / Step) && !quit; frame++)
            {
                Frame();
            }
        }

        public static void Quit()
        {
            Send("OnApplicationQuit");
            PlayerPrefs.Save();
            quit = true;
        }
    }
}
