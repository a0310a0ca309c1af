using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the Unity player's part: the build order, each scene's root objects (host/Scenes/NAME.scene, in
/// the prefab-view format) when it loads, the frames, and the user's input, given as commands.
/// </summary>
public class GameHost
{
    public static readonly string[] BuildOrder = { "Titlescreen", "LoadingScreen", "LOBBY", "WORLD_MP" };
    public readonly List<string> Log = new List<string>();
    Action<string> print;

    public static GameHost Boot(string prefsFile = null, Action<string> print = null)
    {
        var host = new GameHost { print = print };
        System.Reflection.Assembly.Load("Game"); // the scripts the scenes name
        EngineLoop.Reset();
        if (prefsFile != null) PlayerPrefs.FilePath = prefsFile;
        EngineLoop.BuildOrder = BuildOrder;
        EngineLoop.Output = host.Write;
        EngineLoop.SceneBuilder = BuildScene;
        EngineLoop.FrameEnded = host.ReportShown;
        UnityEngine.UI.Text.Changed = host.ReportChat;
        EngineLoop.LoadNow(BuildOrder[0]);
        EngineLoop.Frame();
        return host;
    }

    static void BuildScene(string name)
    {
        var file = Path.Combine(AppContext.BaseDirectory, "Scenes", name + ".scene");
        if (File.Exists(file)) PrefabView.BuildScene(file);
    }

    readonly HashSet<int> statusBarsShown = new HashSet<int>();
    UnityEngine.UI.Text chatText;
    int chatLines;

    /// <summary>Prints each new status-bar line as the game shows it.</summary>
    void ReportShown()
    {
        foreach (var root in EngineLoop.Roots())
        {
            if (root.GetComponent<StatusBarTextPrefab>() == null || !statusBarsShown.Add(root.GetInstanceID())) continue;
            var text = root.GetComponentInChildren<GUIText>();
            if (text != null) Write("Status: " + text.text);
        }
    }

    /// <summary>Prints each line the game adds to the chat: the chat keeps its last lines, and only dropping the oldest shortens it.</summary>
    void ReportChat(UnityEngine.UI.Text text)
    {
        if (text.name != "ChatText") return;
        if (text != chatText) { chatText = text; chatLines = 0; }
        var lines = text.text.Length == 0 ? new string[0] : text.text.Split('\n');
        if (lines.Length > 0 && lines.Length >= chatLines) Write("Chat: " + System.Text.RegularExpressions.Regex.Replace(lines[lines.Length - 1], "<[^>]*>", ""));
        chatLines = lines.Length;
    }

    void Write(string line)
    {
        Log.Add(line);
        print?.Invoke(line);
    }

    /// <summary>Runs one command and gives back what it printed.</summary>
    public string Do(string command)
    {
        int from = Log.Count;
        var parts = command.Trim().Split(new[] { ' ' }, 2);
        var arg = parts.Length > 1 ? parts[1] : "";
        try
        {
            switch (parts[0])
            {
                case "tap": Tap(arg); break;
                case "drag":
                    int cut = arg.LastIndexOf(' ');
                    Drag(arg.Substring(0, cut), float.Parse(arg.Substring(cut + 1), CultureInfo.InvariantCulture));
                    break;
                case "type":
                    int sp = arg.IndexOf(' ');
                    Type(sp < 0 ? arg : arg.Substring(0, sp), sp < 0 ? "" : arg.Substring(sp + 1));
                    break;
                case "near": Trigger(arg, "OnTriggerEnter"); break;
                case "leave": Trigger(arg, "OnTriggerExit"); break;
                case "wait": EngineLoop.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
                case "look": Look(); break;
                case "": break;
                default: Write("Unknown command: " + parts[0] + " (tap, drag, type, near, leave, wait, look, quit)"); break;
            }
        }
        catch (ArgumentException e) { Write(e.Message); }
        return string.Join("\n", Log.Skip(from));
    }

    static GameObject Named(string name)
    {
        var go = GameObject.Find(name);
        if (go == null) throw new ArgumentException("No active object named " + name);
        return go;
    }

    /// <summary>A press and release at the centre of the object's GUI rect, then the frames its click effect takes.</summary>
    public void Tap(string name)
    {
        var go = Named(name);
        var gui = go.GetComponent<GUIElement>();
        if (gui != null)
        {
            Input.Press(gui.GetScreenRect().center);
            EngineLoop.Frame();
            Input.Release();
            EngineLoop.Frame();
            EngineLoop.Run(0.3f);
            return;
        }
        var selectable = go.GetComponent<UnityEngine.UI.Selectable>();
        if (selectable == null) throw new ArgumentException(name + " has nothing to tap");
        selectable.Select();
        (selectable as UnityEngine.UI.Button)?.Press();
        EngineLoop.Frame();
    }

    /// <summary>Press on the object, move dx pixels over a few frames, release.</summary>
    public void Drag(string name, float dx)
    {
        var start = (Vector3)Named(name).GetComponent<GUIElement>().GetScreenRect().center;
        Input.Press(start);
        EngineLoop.Frame();
        for (int i = 1; i <= 5; i++) { Input.MoveMouse(start + new Vector3(dx * i / 5, 0, 0)); EngineLoop.Frame(); }
        Input.Release();
        EngineLoop.Frame();
    }

    public void Type(string name, string text)
    {
        var field = Named(name).GetComponent<UnityEngine.UI.InputField>();
        field.Select();
        field.text = text;
        EngineLoop.Frame();
    }

    /// <summary>The physics engine's trigger between the player and a world object, raised on both sides.</summary>
    public void Trigger(string name, string message)
    {
        var target = Named(name);
        var player = GameObject.FindWithTag("Player") ?? throw new ArgumentException("No player in this scene");
        var targetCollider = target.GetComponentInChildren<Collider>() ?? target.AddComponent<BoxCollider>();
        var playerCollider = player.GetComponent<Collider>() ?? player.GetComponentInChildren<Collider>() ?? player.AddComponent<CapsuleCollider>();
        foreach (var c in player.GetComponentsInChildren<Collider>()) c.gameObject.SendMessage(message, targetCollider, SendMessageOptions.DontRequireReceiver);
        foreach (var c in target.GetComponentsInChildren<Collider>()) c.gameObject.SendMessage(message, playerCollider, SendMessageOptions.DontRequireReceiver);
        EngineLoop.Frame();
    }

    /// <summary>Every active text on screen with its object's name.</summary>
    public void Look()
    {
        foreach (var go in EngineLoop.AllObjects(true).Where(g => g.activeInHierarchy))
        {
            var gt = go.GetComponent<GUIText>();
            var ut = go.GetComponent<UnityEngine.UI.Text>();
            var text = gt != null && gt.enabled ? gt.text : ut != null && ut.enabled ? ut.text : null;
            if (!string.IsNullOrEmpty(text)) Write(go.name + ": " + text);
        }
    }
}
