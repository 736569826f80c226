// Stand-in for the Unity engine (UnityEngine), which cannot run here: only the members that the
// game's scripts and the example call. The example plays the engine's part: it builds the scene,
// moves the game clock, runs the due Invokes and calls each script's Start and Update.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public new string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }
    }

    public class MonoBehaviour : Component
    {
        readonly List<(string method, float due)> invokes = new();

        public static void print(object message)
        {
            // Unity's log, not the screen.
            Console.Error.WriteLine(message);
        }

        public void Invoke(string methodName, float time)
        {
            invokes.Add((methodName, Time.time + time));
        }

        public bool IsInvoking(string methodName)
        {
            return invokes.Exists(i => i.method == methodName);
        }

        // Called by the engine (the example) once a frame, after the clock moved on.
        public void RunDueInvokes()
        {
            foreach (var due in invokes.FindAll(i => i.due <= Time.time))
            {
                invokes.Remove(due);
                GetType().GetMethod(due.method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Invoke(this, null);
            }
        }
    }

    public static class Time
    {
        // Seconds of game time; the engine (the example) moves it on each frame.
        public static float time { get; set; }
    }

    public static class Random
    {
        static readonly System.Random random = new();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> prefs;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        // Read from the save file of the current persistentDataPath on first use.
        static Dictionary<string, int> Prefs
        {
            get
            {
                if (loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    prefs = new Dictionary<string, int>();
                    if (File.Exists(FilePath))
                    {
                        foreach (var line in File.ReadAllLines(FilePath))
                        {
                            var parts = line.Split('\t');
                            prefs[parts[0]] = int.Parse(parts[1]);
                        }
                    }
                }
                return prefs;
            }
        }

        public static int GetInt(string key)
        {
            return Prefs.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value;
        }

        // Only ints are ever set, so no key holds a string: Unity answers "" then.
        public static string GetString(string key)
        {
            return "";
        }

        public static bool HasKey(string key)
        {
            return Prefs.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class Application
    {
        static string dataPath;

        // A folder under the user's local application data, created on first use; a test may point it elsewhere.
        public static string persistentDataPath
        {
            get
            {
                dataPath ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program");
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set => dataPath = value;
        }

        // The level that a script asked to load, for the engine (the example) to build anew; null when none.
        public static int? levelToLoad { get; set; }

        public static void OpenURL(string url)
        {
            // There is no browser here.
            Console.WriteLine("OpenURL " + url);
        }

        public static void LoadLevel(int index)
        {
            levelToLoad = index;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        // The key that goes up during this frame, set by the engine (the example); null when none.
        public static string keyUp { get; set; }

        public static bool GetKeyUp(string name)
        {
            return keyUp == name;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return GetKeyUp(key.ToString().ToLowerInvariant());
        }
    }

    public static class Social
    {
        public static SocialPlatforms.ISocialPlatform Active { get; set; }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (Active == null)
                callback(false);
            else
                Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (Active == null)
                callback(false);
            else
                Active.ReportScore(score, board, callback);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
    }
}
