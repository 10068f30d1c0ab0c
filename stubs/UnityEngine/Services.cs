// Stand-in for the Unity engine (not the engine itself): saved preferences, the log, scene
// loading, assets, input and the camera, as the game's scripts call them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Kept in memory, and in a file once the host opens one: a "key type value" line each.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string path;

        /// <summary>Host side: reads the file, where there is one, and writes every change to it.</summary>
        public static void Open(string file)
        {
            values.Clear();
            path = file;
            if (path == null || !File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 3) continue;
                if (parts[1] == "int") values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                else if (parts[1] == "float") values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
            }
        }

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is float ? (float)value : 0f;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
            Save();
        }

        static void Save()
        {
            if (path == null) return;
            File.WriteAllLines(path, values.Select(pair => pair.Key + (pair.Value is int ? " int " : " float ")
                + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
        }
    }

    public static class Debug
    {
        /// <summary>Host side: where the log goes; nowhere until the host sets it.</summary>
        public static TextWriter output = TextWriter.Null;

        public static void Log(object message)
        {
            output.WriteLine(message);
            output.Flush();
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer = 13,
        Android = 11
    }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadLevel(int index)
        {
            LoadLevelAsync(index);
        }

        public static AsyncOperation LoadLevelAsync(int index)
        {
            Engine.pendingScene = index;
            Engine.pendingLoad = new AsyncOperation();
            return Engine.pendingLoad;
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    /// <summary>Assets by path ("Enemy/..."), as the host registers them; they outlive scene loads.</summary>
    public static class Resources
    {
        static readonly List<KeyValuePair<string, Object>> assets = new List<KeyValuePair<string, Object>>();

        /// <summary>Host side: a GameObject made for this becomes an asset and leaves the scene.</summary>
        public static void Register(string path, Object asset)
        {
            assets.RemoveAll(pair => pair.Key == path);
            assets.Add(new KeyValuePair<string, Object>(path, asset));
            if (asset is GameObject go) Engine.objects.Remove(go);
        }

        public static Object Load(string path)
        {
            return assets.Where(pair => pair.Key == path).Select(pair => pair.Value).FirstOrDefault();
        }

        public static Object[] LoadAll(string folder)
        {
            return LoadAll(folder, typeof(Object));
        }

        public static Object[] LoadAll(string folder, Type type)
        {
            return assets.Where(pair => pair.Key.StartsWith(folder + "/") && type.IsInstanceOfType(pair.Value))
                .Select(pair => pair.Value).ToArray();
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId;
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    /// <summary>The host sets the touches of each frame, the axes and the tilt.</summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Touch[] touches = new Touch[0];
        public static Vector3 acceleration;

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }

    /// <summary>A screen point is the world point of the same x and y.</summary>
    public sealed class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.SceneObjects())
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null)
                        return go.GetComponent<Camera>();
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}
