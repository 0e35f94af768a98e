// The engine's part, done by hand in place of Unity: builds each scene from its scripts (the scene
// files are not written), fills their fields, calls Start and then Update every frame, and presses
// the buttons named in typed commands. Start it with `dotnet run` from the project's root.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;

public class Program
{
    private const BindingFlags AnyMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    private static readonly string[] startHidden = { "Menu1", "HintW", "VideoW", "Frame1", "Frame2", "Frame3", "Open", "Notopen" };
    private static readonly string[] levels = { "Level1", "Level2", "Level3" };

    public string Scene;
    public bool Running = true;
    public Dictionary<string, object> Objects;
    private List<MonoBehaviour> scripts;

    public static void Main()
    {
        Program game = new Program();
        Console.WriteLine(game.Show());
        string line;
        while (game.Running && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(game.Command(line));
        }
    }

    /// <summary>
    /// A new run: nothing saved, and the first scene loaded.
    /// </summary>
    public Program()
    {
        PlayerPrefs.DeleteAll();
        Application.QuitRequested = false;
        Load("FirstCutscene");
    }

    public void Load(string scene)
    {
        Scene = scene;
        SceneManager.SceneToLoad = null;
        if (scene == "Titles")
        {
            Running = false;
            return;
        }
        Objects = new Dictionary<string, object>();
        scripts = new List<MonoBehaviour>();
        GameObject audioM = new GameObject();
        Objects["AudioM"] = audioM;
        audioM.AddComponent(typeof(AudioSource));
        Music music = (Music)audioM.AddComponent(typeof(Music));
        music.bgm = new AudioClip("bgm");
        Add(Type.GetType(scene));
        Add(levels.Contains(scene) ? typeof(PauseMenu) : typeof(PauseMenuCutscene));
        foreach (MonoBehaviour script in scripts)
        {
            script.GetType().GetMethod("Start", AnyMember).Invoke(script, null);
        }
        music.Start();
    }

    /// <summary>
    /// Puts a script on an object of its own and fills its fields as the scene would: the script's
    /// PauseMenu is the menu's Menu1, one name is one object, and any other field is a new blank one.
    /// </summary>
    private void Add(Type type)
    {
        MonoBehaviour script = (MonoBehaviour)new GameObject().AddComponent(type);
        foreach (FieldInfo field in type.GetFields(AnyMember).Where(f => f.IsDefined(typeof(SerializeField))))
        {
            string name = field.Name == "PauseMenu" ? "Menu1" : field.Name;
            if (!Objects.ContainsKey(name))
            {
                Objects[name] = Blank(field.FieldType, name);
            }
            field.SetValue(script, Objects[name]);
        }
        scripts.Add(script);
    }

    private static object Blank(Type type, string name)
    {
        if (type == typeof(GameObject))
        {
            GameObject gameObject = new GameObject();
            gameObject.SetActive(!startHidden.Contains(name));
            return gameObject;
        }
        if (type == typeof(AudioClip))
        {
            return new AudioClip(name);
        }
        if (type == typeof(VideoPlayer))
        {
            return new VideoPlayer { clip = new VideoClip(5) };
        }
        return Activator.CreateInstance(type);
    }

    /// <summary>
    /// Runs one frame for a typed command: space, click or esc presses and releases that key or the
    /// left mouse button, an empty line presses nothing, and a public method's name presses its
    /// button (Fullscreen flips the toggle first, "Volume 0.3" moves the slider first).
    /// </summary>
    public string Command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        MonoBehaviour target = null;
        float volume = 0;
        if (command != "" && command != "space" && command != "esc" && command != "click")
        {
            target = scripts.FirstOrDefault(s => s.GetType().GetMethod(command, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
            // Only Volume takes a word after it, and that word must be a number.
            bool badArgument = words.Length > 1 && (command != "Volume" || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out volume));
            if (target == null || badArgument)
            {
                return "unknown command: " + line;
            }
        }
        foreach (VideoPlayer videoPlayer in Objects.Values.OfType<VideoPlayer>())
        {
            videoPlayer.StepFrame();
        }
        Input.Key = command == "space" ? KeyCode.Space : command == "esc" ? KeyCode.Escape : null;
        Input.MouseButton = command == "click";
        if (target != null)
        {
            if (command == "Fullscreen")
            {
                Toggle toggle = (Toggle)Objects["fullscreen1"];
                toggle.isOn = !toggle.isOn;
            }
            if (words.Length > 1)
            {
                ((Slider)Objects["volume"]).value = volume;
            }
            target.GetType().GetMethod(command).Invoke(target, null);
        }
        foreach (MonoBehaviour script in scripts)
        {
            script.GetType().GetMethod("Update", AnyMember).Invoke(script, null);
        }
        Input.Key = null;
        Input.MouseButton = false;
        if (Application.QuitRequested)
        {
            Running = false;
        }
        else if (SceneManager.SceneToLoad != null)
        {
            Load(SceneManager.SceneToLoad);
        }
        return Show();
    }

    /// <summary>
    /// What a player would see: the scene, its texts, which objects are shown, the music and the screen.
    /// </summary>
    public string Show()
    {
        if (!Running)
        {
            return Application.QuitRequested ? "Quit" : Scene;
        }
        StringBuilder text = new StringBuilder("== " + Scene + "\n");
        foreach (KeyValuePair<string, object> entry in Objects.Where(e => e.Value is TMP_Text))
        {
            text.AppendLine(entry.Key + ": " + ((TMP_Text)entry.Value).text);
        }
        ILookup<bool, string> objects = Objects.Where(e => e.Value is GameObject && e.Key != "AudioM").ToLookup(e => ((GameObject)e.Value).activeSelf, e => e.Key);
        text.AppendLine("shown: " + string.Join(", ", objects[true]) + "; hidden: " + string.Join(", ", objects[false]));
        AudioSource music = ((GameObject)Objects["AudioM"]).GetComponent<AudioSource>();
        text.AppendLine("music: " + (music.isPlaying ? music.clip.name : "none") + ", volume " + music.volume.ToString(CultureInfo.InvariantCulture));
        text.Append("fullscreen: " + Screen.fullScreen);
        foreach (VideoPlayer videoPlayer in Objects.Values.OfType<VideoPlayer>())
        {
            text.Append("\nvideo: frame " + videoPlayer.frame + " of " + videoPlayer.frameCount + ", track 0 volume " + videoPlayer.GetDirectAudioVolume(0).ToString(CultureInfo.InvariantCulture));
        }
        return text.ToString();
    }
}
