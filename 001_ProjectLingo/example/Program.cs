using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ProjectLingo;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UIElements;

/// <summary>
/// The start: does the engine's part (registers the scenes, runs the frame loop, reads key, mouse
/// and UI commands from standard input, prints the screen). Commands, one a line:
///   fps N                            the machine's frame rate (60 by default)
///   frames N | seconds S            run frames (1/60 s each)
///   press KEY | hold KEY | release KEY   keyboard (w a s d space leftShift c e escape enter 1 i insert home delete end)
///   mouse DX DY                      move the mouse for one frame (degrees of look)
///   click BUTTON | type FIELD TEXT | choose DROPDOWN CHOICE   UI
///   send OBJECT METHOD               call a method on an object by name, as a scene's event would
///   screen | status | log on|off | # comment
/// </summary>
static class Program
{
    static TextWriter Out;
    static bool s_Log = true;

    static int Main(string[] args)
    {
        Out = Console.Out;
        Console.SetOut(new LogFilter());
        UnityEngine.Random.InitState(1);
        Scenes.Register();
        SceneManager.LoadScene(args.Length > 0 ? args[0] : Scenes.Boot);
        Engine.Frame();
        string line;
        while (!Application.quitRequested && (line = Console.In.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Out.WriteLine("> " + line);
            try { Run(line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries)); }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { Out.WriteLine("? " + e.Message); }
        }
        if (Application.quitRequested) Out.WriteLine("quit");
        return 0;
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n && !Application.quitRequested; i++) Engine.Frame();
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static void Run(string[] c)
    {
        switch (c[0])
        {
            case "fps": Engine.step = 1 / Number(c[1]); break;
            case "frames": Frames((int)Number(c[1])); break;
            case "seconds": Frames(Mathf.RoundToInt(Number(c[1]) / Time.deltaTime)); break;
            case "press": InputHost.Press(c[1]); Frames(2); break;
            case "hold": InputHost.SetKey(c[1], true); break;
            case "release": InputHost.SetKey(c[1], false); break;
            case "mouse": InputHost.MoveMouse(new Vector2(Number(c[1]), Number(c[2]))); Frames(1); break;
            case "click": Report(UIHost.Click(c[1]), "no button " + c[1]); Frames(1); break;
            case "type": Report(UIHost.Type(c[1], c.Length > 2 ? c[2] : ""), "no field " + c[1]); Frames(1); break;
            case "choose": Report(UIHost.Choose(c[1], c[2]), "no choice " + c[2]); Frames(1); break;
            case "screen": Screen(); break;
            case "status": Status(); break;
            case "send": var target = UnityEngine.Object.FindObjectsByType<MonoBehaviour>(FindObjectsSortMode.None).FirstOrDefault(b => b.name == c[1]);
                Report(target != null, "no object " + c[1]); target?.SendMessage(c[2]); Frames(1); break;
            case "log": s_Log = c[1] == "on"; break;
            default: Out.WriteLine("? unknown command " + c[0]); break;
        }
    }

    static void Report(bool ok, string failure)
    {
        if (!ok) Out.WriteLine("? " + failure);
    }

    /// <summary>The visible text of every enabled UI document and on-screen text.</summary>
    static void Screen()
    {
        Out.WriteLine("--- screen ---");
        foreach (var text in UnityEngine.Object.FindObjectsByType<TextMeshProUGUI>(FindObjectsSortMode.None))
            if (text.isActiveAndEnabled && text.text.Length > 0) Out.WriteLine(text.text);
        var ui = UIHost.Screen();
        if (ui.Length > 0) Out.WriteLine(ui.TrimEnd());
        // The reticule has no text: it shows only when the HUD does, and is printed when active.
        var hud = UnityEngine.Object.FindFirstObjectByType<PlayerHUD>()?.GetComponent<UIDocument>().rootVisualElement;
        if (hud != null && hud.style.display != DisplayStyle.None && hud.Q<VisualElement>("reticule").ClassListContains("reticule-active")) Out.WriteLine("[reticule active]");
        Out.WriteLine("--------------");
    }

    static string At(Vector3 v) => v.ToString();

    static void Status()
    {
        var scenes = Enumerable.Range(0, SceneManager.sceneCount).Select(SceneManager.GetSceneAt).Where(s => s.isLoaded).Select(s => s.name);
        Out.WriteLine("scenes: " + string.Join(", ", scenes));
        Out.WriteLine($"state: {GameFlowManager.g_GameState} / {GameFlowManager.g_GameplaySubstate}{(GameFlowManager.g_GamePaused ? " (paused)" : "")}");
        var player = UnityEngine.Object.FindFirstObjectByType<PlayerCharacterController>();
        if (player != null)
        {
            Out.WriteLine($"player: {At(player.transform.position)} yaw {player.transform.eulerAngles.y:F0} pitch {Pitch(player):F0} key {player.hasKeyItem}"
                + $" holding {Name(player.GetCurrentlyHeldObject())} target {Name(player.CurrentInteractable as Component)}");
        }
        foreach (var item in UnityEngine.Object.FindObjectsByType<MonoBehaviour>(FindObjectsSortMode.None).OfType<IInteractable>().OfType<MonoBehaviour>())
        {
            string state = (item is AIController ai ? (ai.IsActive() ? " active" : " dormant") : "") + (item.GetComponent<Speaker>()?.IsSpeaking() == true ? " speaking" : "");
            Out.WriteLine($"  {item.name} at {At(item.transform.position)}{state}");
        }
        foreach (var q in UnityEngine.Object.FindObjectsByType<QualityLevelController>(FindObjectsSortMode.None))
            Out.WriteLine($"quality {QualitySettings.names[QualitySettings.GetQualityLevel()]}: " + string.Join(", ", q.m_disableOnLow.Select(o => o.name + (o.activeSelf ? " on" : " off"))));
        foreach (var r in UnityEngine.Object.FindObjectsByType<SkinnedMeshRenderer>(FindObjectsSortMode.None))
        {
            var c = r.material.GetColor("_FresnelColor");
            var shapes = Enumerable.Range(0, r.sharedMesh.blendShapeCount).Select(i => r.GetBlendShapeWeight(i).ToString("F0"));
            Out.WriteLine($"  {(r.transform.parent != null ? r.transform.parent.gameObject : r.gameObject).name} shapes {string.Join(" ", shapes)} fresnel {c.r:F2} {c.g:F2} {c.b:F2}");
        }
        for (int i = 0; Shader.GetGlobalFloatArray("_SpeakerSpectrumScales" + i) is float[] scales; i++)
            Out.WriteLine($"  spectrum{i} {scales.Average():F2}");
        foreach (var pedestal in UnityEngine.Object.FindObjectsByType<PedestalRecedeScript>(FindObjectsSortMode.None))
            Out.WriteLine($"  {pedestal.name} pillar depths {string.Join(" ", pedestal.GetComponentsInChildren<Transform>().Where(t => t != pedestal.transform).Select(t => t.localScale.z.ToString("F2", CultureInfo.InvariantCulture)))}");
    }

    static float Pitch(PlayerCharacterController p)
    {
        float x = p.PlayerCamera.transform.localEulerAngles.x;
        return x > 180 ? x - 360 : x;
    }

    static string Name(Component c) => c == null ? "-" : c.name;

    /// <summary>Engine log lines go out only with "log on"; what the speech engine says always does.</summary>
    sealed class LogFilter : TextWriter
    {
        public override System.Text.Encoding Encoding => Out.Encoding;
        public override void WriteLine(string value)
        {
            if (s_Log || (value != null && value.StartsWith("[speech]"))) Out.WriteLine(value);
        }
        public override void Write(char value) { if (s_Log) Out.Write(value); }
    }
}
