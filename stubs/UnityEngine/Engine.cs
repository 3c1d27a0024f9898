// Stand-in for the Unity engine (not Unity itself): Debug, Time, PlayerPrefs, Application,
// AsyncOperation, WaitForSeconds, Screen, AudioListener, Social, the frame loop (PlayerLoop) and
// the scene registry (SceneManager).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        internal static float time;

        /// <summary>
        /// A fixed 1/60 s a frame, times timeScale.
        /// </summary>
        public static float deltaTime { get { return timeScale / 60f; } }
    }

    /// <summary>
    /// A key-value store; Save writes it to the file that PLAYERPREFS_PATH names (default
    /// playerprefs.txt in the working folder), which the next run loads.
    /// </summary>
    public static class PlayerPrefs
    {
        static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt";
        static Dictionary<string, object> values = Load();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) && value is float ? (float)value : 0f;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string ? (string)value : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in values)
            {
                string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                lines.Add(type + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            }
            File.WriteAllLines(path, lines);
        }

        static Dictionary<string, object> Load()
        {
            Dictionary<string, object> loaded = new Dictionary<string, object>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split('\t', 3);
                    loaded[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
                        : parts[0] == "float" ? float.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
                }
            }
            return loaded;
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

    public class AsyncOperation
    {
        internal string sceneName;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// Progress rises over a few frames; then the old scene goes and the new one is made.
        /// </summary>
        public static AsyncOperation LoadLevelAsync(string name)
        {
            SceneManager.loading = new AsyncOperation { sceneName = name };
            return SceneManager.loading;
        }
    }

    public enum ScreenOrientation
    {
        Unknown,
        Landscape
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>
    /// The leaderboard is a sign-in service, not rebuilt: each reported score is kept in memory.
    /// </summary>
    public static class Social
    {
        public static List<KeyValuePair<string, long>> reported = new List<KeyValuePair<string, long>>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            reported.Add(new KeyValuePair<string, long>(board, score));
            callback(true);
        }
    }

    /// <summary>
    /// Host side: runs frames.
    /// </summary>
    public static class PlayerLoop
    {
        /// <summary>
        /// A frame: start the new behaviours, Update the active ones, step the coroutines, move
        /// every active Rigidbody2D by its velocity, step a scene load.
        /// </summary>
        public static void Run(int frames)
        {
            for (int frame = 0; frame < frames; frame++)
            {
                Time.time += Time.deltaTime;
                List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
                foreach (GameObject obj in GameObject.scene)
                {
                    foreach (Component component in obj.components)
                    {
                        if (component is MonoBehaviour)
                        {
                            behaviours.Add((MonoBehaviour)component);
                        }
                    }
                }
                foreach (MonoBehaviour behaviour in behaviours)
                {
                    if (!behaviour.started && !behaviour.destroyed && behaviour.isActiveAndEnabled)
                    {
                        behaviour.started = true;
                        MonoBehaviour.Call(behaviour, "Start");
                    }
                }
                foreach (MonoBehaviour behaviour in behaviours)
                {
                    if (behaviour.started && !behaviour.destroyed && behaviour.isActiveAndEnabled)
                    {
                        MonoBehaviour.Call(behaviour, "Update");
                    }
                }
                MonoBehaviour.StepRoutines();
                foreach (GameObject obj in GameObject.scene.ToArray())
                {
                    Rigidbody2D body = obj.GetComponent<Rigidbody2D>();
                    if (body != null && obj.activeInHierarchy)
                    {
                        obj.transform.position = obj.transform.position + (Vector3)body.velocity * Time.deltaTime;
                    }
                }
                SceneManager.Step();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Host side: what each scene holds (name -> the action that makes its objects; it stands in for
    /// the built scene files). A name with nothing registered opens an empty scene.
    /// </summary>
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static AsyncOperation loading;

        public static void LoadScene(string name)
        {
            loading = null;
            foreach (GameObject obj in GameObject.scene.ToArray())
            {
                Object.Destroy(obj);
            }
            Application.loadedLevelName = name;
            if (scenes.ContainsKey(name))
            {
                scenes[name]();
            }
        }

        internal static void Step()
        {
            AsyncOperation operation = loading;
            if (operation == null)
            {
                return;
            }
            if (operation.progress < 0.9f)
            {
                operation.progress = Math.Min(operation.progress + 0.3f, 0.9f);
                return;
            }
            LoadScene(operation.sceneName);
            operation.progress = 1;
            operation.isDone = true;
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
}

namespace UnityEngine.Events
{
}

namespace UnityEngine.Playables
{
}
