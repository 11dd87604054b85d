// A stand-in for the Unity engine on a phone, not the engine: screen, input, time, GUI, camera, scene loads,
// PlayerPrefs in a file and sound names; only the members src/ calls and the hooks player/ sets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android
    }

    public enum SystemLanguage
    {
        English,
        Japanese
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Screen
    {
        public static int width = 480;

        public static int height = 800;
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;

        public static bool hasQuit;

        public static SystemLanguage systemLanguage
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English; }
        }

        public static void LoadLevel(string name)
        {
            Application.Request(name, false);
        }

        public static void LoadLevelAdditive(string name)
        {
            Application.Request(name, true);
        }

        // The first request of a frame stands; the load runs at the frame's end.
        static void Request(string name, bool additive)
        {
            var flag = Engine.pending == null;
            if (flag)
            {
                Engine.pending = name;
                Engine.additive = additive;
            }
        }

        public static void Quit()
        {
            // Only sets the flag the player checks and exits nothing, unlike Unity on a phone,
            // where Quit closes the application.
            Application.hasQuit = true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime
        {
            // Fixed at frameLength (1/32 s) times timeScale in this stub, whereas Unity measures
            // how long the last frame took.
            get { return Engine.frameLength * Time.timeScale; }
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;

        public static bool touching;

        public static bool released;

        public static KeyCode held;

        public static bool GetMouseButton(int button)
        {
            return button == 0 && Input.touching;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && Input.released;
        }

        public static bool GetKey(KeyCode key)
        {
            return key == Input.held;
        }
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;

        public static Camera main
        {
            get { return (Camera)Engine.objects.Select(o => o.GetComponent(typeof(Camera))).FirstOrDefault(c => c != null); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var pixelsPerUnit = Screen.height / 2f / this.orthographicSize;
            var centre = this.transform.position;
            return new Vector3(centre.x + (position.x - Screen.width / 2f) / pixelsPerUnit, centre.y + (position.y - Screen.height / 2f) / pixelsPerUnit, position.z);
        }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin;

        // Drawn for the screen print; true in the frame the finger is released inside it (rects count from the top left).
        public static bool Button(Rect position, string text)
        {
            Engine.buttons.Add(string.Format(CultureInfo.InvariantCulture, "{0} at {1},{2} {3}x{4}", text, position.x, position.y, position.width, position.height));
            var fingerX = Input.mousePosition.x;
            var fingerY = Screen.height - Input.mousePosition.y;
            return Input.released && fingerX >= position.x && fingerX < position.x + position.width && fingerY >= position.y && fingerY < position.y + position.height;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource
    {
        // There is no sound device: the clip's name is kept for the screen print.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Engine.sounds.Add(clip.name);
        }
    }

    public static class PlayerPrefs
    {
        const string FileName = "playerprefs.txt";

        static Dictionary<string, int> Read()
        {
            var flag = File.Exists(PlayerPrefs.FileName);
            if (!flag)
            {
                return new Dictionary<string, int>();
            }
            return File.ReadAllLines(PlayerPrefs.FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
        }

        public static bool HasKey(string key)
        {
            return PlayerPrefs.Read().ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            var values = PlayerPrefs.Read();
            return values.ContainsKey(key) ? values[key] : 0;
        }

        public static void SetInt(string key, int value)
        {
            var values = PlayerPrefs.Read();
            // Written to the file at once here, whereas Unity keeps the value in memory until
            // PlayerPrefs.Save or quitting.
            values[key] = value;
            File.WriteAllLines(PlayerPrefs.FileName, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
