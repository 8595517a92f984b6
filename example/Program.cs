// The start: does the engine's part. It loads the first scene (a GameObject carrying the start class),
// runs the frame loop of the engine stand-in and reads typed commands from standard input.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            EngineLoop.RealTime = true;
            bool tool = args.Contains("tool");
            LoadScene(tool ? "CharacterTool" : "GameStart");
            var input = new BlockingCollection<string>();
            new Thread(() => { string l; while ((l = Console.ReadLine()) != null) input.Add(l); input.CompleteAdding(); }) { IsBackground = true }.Start();
            while (!EngineLoop.QuitRequested && !input.IsCompleted)
            {
                EngineLoop.Tick();
                // the tool's scene loads the data once per process (CharacterTool.bStart), then is entered again to show its panel
                if (tool && Singleton<AssetDownLoad>.instance.isLoad)
                {
                    tool = false;
                    UnityEngine.SceneManagement.SceneManager.LoadScene("CharacterTool");
                    EngineLoop.Tick();
                    LoadScene("CharacterTool");
                }
                while (input.TryTake(out string line))
                {
                    // a handler that throws is logged, as the engine logs it, and the game goes on
                    try { Console.Write(Run(line)); }
                    catch (Exception e) { Debug.LogException(e); }
                }
                Thread.Sleep(15);
            }
        }

        /// <summary>A scene: one GameObject carrying the scene's start class, with the serialized fields the scene gave it.</summary>
        public static GameObject LoadScene(string startClass)
        {
            var go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(startClass, typeof(GameObject)));
            go.name = startClass;
            // the objects its fields refer to are the scene's other objects, beside it rather than under it
            while (go.transform.childCount > 0) go.transform.GetChild(0).SetParent(null);
            return go;
        }

        /// <summary>Runs one typed command and returns what it prints.</summary>
        public static string Run(string line)
        {
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return "";
            GameObject go = words.Length > 1 && words[0] != "key" ? Find(words[1]) : null;
            switch (words[0])
            {
                case "click":
                    if (go == null) return "no object " + words.ElementAtOrDefault(1) + "\n";
                    UICamera.Notify(go, "OnClick", null);
                    return "";
                case "type":
                    UIInput input = go == null ? null : go.GetComponentInChildren<UIInput>();
                    if (input == null) return "no input " + words.ElementAtOrDefault(1) + "\n";
                    input.value = words.Length > 2 ? words[2] : "";
                    input.Submit();
                    return "";
                case "key":
                    if (words.Length < 2 || !Enum.TryParse(words[1], true, out KeyCode key)) return "no key " + words.ElementAtOrDefault(1) + "\n";
                    Input.Press(key);
                    return "";
                case "drag":
                    // a finger pressed on the object, moved by (dx, dy) screen pixels, held there for the frames, then lifted
                    if (go == null) return "no object " + words.ElementAtOrDefault(1) + "\n";
                    string[] move = words.Length > 2 ? words[2].Split(' ', StringSplitOptions.RemoveEmptyEntries) : new string[0];
                    if (move.Length < 2 || !float.TryParse(move[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float dx) || !float.TryParse(move[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float dy)) return "drag <path> <dx> <dy> [frames]\n";
                    int hold = move.Length > 2 ? int.Parse(move[2]) : 1;
                    Vector2 at = new Vector2(Screen.width * 0.5f + go.transform.position.x, Screen.height * 0.5f + go.transform.position.y);
                    UICamera.lastTouchPosition = at;
                    UICamera.Notify(go, "OnPress", true);
                    UICamera.lastTouchPosition = at + new Vector2(dx, dy);
                    UICamera.Notify(go, "OnDrag", new Vector2(dx, dy));
                    for (int i = 0; i < hold; i++) { EngineLoop.Tick(); Thread.Sleep(5); }
                    UICamera.Notify(go, "OnPress", false);
                    return "";
                case "wait":
                    int frames = words.Length > 1 ? int.Parse(words[1]) : 1;
                    for (int i = 0; i < frames; i++) { EngineLoop.Tick(); Thread.Sleep(5); }
                    return "";
                case "show":
                    return Show();
                case "quit":
                    Application.Quit();
                    return "";
            }
            return "commands: click <path>, type <path> <text> (then Enter), key <name>, drag <path> <dx> <dy> [frames], show, wait <frames>, quit\n";
        }

        /// <summary>The panels open now (and the tutorial guide, the prologue's bar and the blizzard field's HUD, which stand outside them), each with the text of its active labels (path from the panel: text) and its badges lit, the other players' characters with their states and places, and the web pages shown.</summary>
        public static string Show()
        {
            var sb = new StringBuilder();
            var panels = UnityEngine.Object.FindObjectsOfType<UIBasePanel>().Cast<MonoBehaviour>()
                .Concat(UnityEngine.Object.FindObjectsOfType<TutorialPanel>()).Concat(UnityEngine.Object.FindObjectsOfType<PrologueGamePanel>())
                .Concat(UnityEngine.Object.FindObjectsOfType<BlizzardFieldHudPanel>());
            foreach (MonoBehaviour panel in panels)
            {
                sb.AppendLine("[" + panel.name + "]");
                foreach (UILabel label in panel.GetComponentsInChildren<UILabel>())
                    if (!string.IsNullOrEmpty(label.text))
                        sb.AppendLine("  " + PathOf(label.transform, panel.transform) + ": " + label.text);
                // the badges lit (a dot over a tab or a button)
                foreach (Transform t in panel.GetComponentsInChildren<Transform>())
                    if (t.name.EndsWith("dot", StringComparison.OrdinalIgnoreCase))
                        sb.AppendLine("  " + PathOf(t, panel.transform) + ": (dot)");
            }
            // the other players' characters this client shows, each with the state it last took
            foreach (Unit unit in Immortal<CharacterMgr>.instance.AllUnits.Where(u => u != null && !u.IsMain && u.UnitType == eUnitType.Self))
                sb.AppendLine("[Player] " + unit.UnitName + ": " + unit.CurrentState + " at " + Math.Round(unit.transform.position.x) + ", " + Math.Round(unit.transform.position.z));
            foreach (UniWebView view in UnityEngine.Object.FindObjectsOfType<UniWebView>())
                if (view.shown)
                    sb.AppendLine("[UniWebView] " + view.url);
            // the character tool's stage: its root's scale and turn, and the units on it with the clip each model last started
            foreach (CharacterTool tool in UnityEngine.Object.FindObjectsOfType<CharacterTool>())
            {
                Transform root = tool.CharRoot.transform;
                sb.AppendLine("[CharacterTool] " + root.name + ": scale " + root.localScale.x + ", turned " + Math.Round(root.localEulerAngles.y));
                foreach (Unit unit in root.GetComponentsInChildren<Unit>())
                    sb.AppendLine("  " + PathOf(unit.transform, root) + ": " + unit.GetComponentInChildren<Animation>()?.lastPlayed);
            }
            return sb.AppendLine("-- end of show").ToString();
        }

        /// <summary>An active object by its path, or by the end of its path (for example "LoginPanel/BtnStart").</summary>
        public static GameObject Find(string path)
        {
            return UnityEngine.Object.FindObjectsOfType<Transform>()
                .Where(t => t.gameObject.activeInHierarchy && ("/" + PathOf(t, null)).EndsWith("/" + path.Trim('/')))
                .OrderBy(t => PathOf(t, null).Length).Select(t => t.gameObject).FirstOrDefault();
        }

        static string PathOf(Transform t, Transform top)
        {
            string path = t.name;
            for (Transform p = t.parent; p != null && p != top; p = p.parent) path = p.name + "/" + path;
            return top != null ? top.name + "/" + path : path;
        }
    }
}
