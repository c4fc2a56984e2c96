// The engine's part of a run: loads the first scene, runs frames at a fixed step and carries out
// typed commands, printing what the game shows.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    /// <summary>
    /// Seconds per frame; every Frames call advances the engine by this much, and Wait turns
    /// seconds into frames with it.
    /// </summary>
    public const float Step = 1f / 60;
    readonly TextWriter output;
    public bool Quit { get; private set; }

    /// <summary>
    /// Engine.Reset comes first, so the state of an earlier run is cleared before the save is read
    /// and the scenes are registered; the quitting handler sets Quit, which stops Frames and the
    /// console loop.
    /// </summary>
    public Host(TextWriter output)
    {
        this.output = output;
        Engine.Reset();
        // A run starts the game's static state afresh, as a new process would: the play save is read again.
        存档读档脚本.存档实例玩法 = 存档读档脚本.读取玩法存档();
        Application.quitting += () => Quit = true;
        Scenes.RegisterAll();
        SceneManager.LoadScene("开始界面");
        SceneManager.LoadPending();
    }

    /// <summary>
    /// The loop checks Quit before each step, so a quit during a command skips the frames that
    /// remain.
    /// </summary>
    public void Frames(int count) { for (int i = 0; i < count && !Quit; i++) Engine.Step(Step); }
    /// <summary>
    /// Example: 0.5 s gives 0.5 / Step = 30, less 1e-4, so Ceiling gives 30 frames; the small
    /// subtraction keeps float error such as 30.00001 from rounding up to 31, and 0 s gives
    /// Ceiling(-0.0001) = 0 frames.
    /// </summary>
    public void Wait(float seconds) => Frames((int)Math.Ceiling(seconds / Step - 1e-4));

    /// <summary>Clicks the active button on the object so named, else the first in its children; false when there is none.</summary>
    public bool Click(string name)
    {
        // An exact button name wins; otherwise the first object of that name that has a Button on
        // itself or in its children is used.
        var button = UnityEngine.Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == name)
            ?? UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name == name).Select(t => t.GetComponentInChildren<Button>()).FirstOrDefault(b => b != null);
        // Only a found button whose Click returns true counts as clicked, but one frame runs
        // either way so the result shows.
        bool clicked = button != null && button.Click();
        Frames(1);
        return clicked;
    }

    /// <summary>
    /// The key is held for at least one frame even when frames is 0 or negative, then one frame
    /// after the release lets code see the key go up.
    /// </summary>
    public void Key(KeyCode key, int frames)
    {
        Input.SetKey(key, true);
        Frames(Math.Max(1, frames));
        Input.SetKey(key, false);
        Frames(1);
    }

    /// <summary>
    /// Every MonoBehaviour on every object of that exact name that implements T, so objects sharing
    /// a name all receive the event.
    /// </summary>
    static T[] Handlers<T>(string name) =>
        UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().Where(m => m.name == name).OfType<T>().ToArray();

    /// <summary>A finger on the object so named for some frames, as the event system tells its pointer handlers.</summary>
    public bool Press(string name, int frames)
    {
        // One event object serves enter, down, up and exit; Mouse0 is held during the frames and
        // released before up and exit.
        var e = new PointerEventData();
        var targets = Handlers<IEventSystemHandler>(name);
        Input.SetKey(KeyCode.Mouse0, true);
        foreach (var h in Handlers<IPointerEnterHandler>(name)) h.OnPointerEnter(e);
        foreach (var h in Handlers<IPointerDownHandler>(name)) h.OnPointerDown(e);
        Frames(Math.Max(1, frames));
        Input.SetKey(KeyCode.Mouse0, false);
        foreach (var h in Handlers<IPointerUpHandler>(name)) h.OnPointerUp(e);
        foreach (var h in Handlers<IPointerExitHandler>(name)) h.OnPointerExit(e);
        Frames(1);
        // True when the object has any event-system handler at all, even one that takes no pointer
        // events.
        return targets.Length > 0;
    }

    /// <summary>A finger dragged on the object so named to (x, y) from its centre, held some frames, then lifted.</summary>
    public bool Drag(string name, float x, float y, int frames)
    {
        // Unlike Press, no mouse key is held; one drag event is sent, the frames run, then
        // end-drag and pointer-up, with 30 frames by default from Run.
        var e = new PointerEventData { position = new Vector2(x, y) };
        var targets = Handlers<IEventSystemHandler>(name);
        foreach (var h in Handlers<IInitializePotentialDragHandler>(name)) h.OnInitializePotentialDrag(e);
        foreach (var h in Handlers<IBeginDragHandler>(name)) h.OnBeginDrag(e);
        foreach (var h in Handlers<IDragHandler>(name)) h.OnDrag(e);
        Frames(Math.Max(1, frames));
        foreach (var h in Handlers<IEndDragHandler>(name)) h.OnEndDrag(e);
        foreach (var h in Handlers<IPointerUpHandler>(name)) h.OnPointerUp(e);
        Frames(1);
        return targets.Length > 0;
    }

    /// <summary>The texts of the active UI, by object name.</summary>
    public string[] Texts() =>
        UnityEngine.Object.FindObjectsOfType<Text>().Select(t => t.name + ": " + t.text)
            .Concat(UnityEngine.Object.FindObjectsOfType<TMP_Text>().Select(t => t.name + ": " + t.text)).ToArray();

    /// <summary>
    /// The first Text of that name, else the first TMP_Text; null when neither exists.
    /// </summary>
    public string Text(string name) =>
        UnityEngine.Object.FindObjectsOfType<Text>().FirstOrDefault(t => t.name == name)?.text
        ?? UnityEngine.Object.FindObjectsOfType<TMP_Text>().FirstOrDefault(t => t.name == name)?.text;

    public void Show()
    {
        output.WriteLine("[场景 " + SceneManager.GetActiveScene().name + "]");
        foreach (var t in Texts()) output.WriteLine("  " + t);
        // Fighter lines only print while a 战斗通用事件 instance exists; the camera and parallax lines
        // also need Camera.main.
        if (战斗通用事件.Instance != null)
            foreach (var c in UnityEngine.Object.FindObjectsOfType<Character>())
                output.WriteLine("  " + c.GetType().Name + " " + c.角色归属 + " HP " + c.当前血量 + "/" + c.总血量 + " 攻击状态 " + c.攻击状态
                    + " 受击状态 " + c.受击状态 + " 奥义点 " + c.当前奥义点数 + " 位置 " + c.底座位置.position);
        if (战斗通用事件.Instance != null && Camera.main != null)
        {
            var blur = Camera.main.GetComponent<RadialBlur>();
            output.WriteLine("  镜头 " + Camera.main.transform.position + " 大小 " + Camera.main.orthographicSize
                + (blur != null && blur.是否启用 ? " 滤镜 " + blur._material?.name + " " + blur.持续时间.ToString("F2", CultureInfo.InvariantCulture) + "s" : ""));
            foreach (var layer in UnityEngine.Object.FindObjectsOfType<ParallaxLayer>())
                output.WriteLine("  " + layer.name + " 视差 " + layer.parallaxFactor + " 位置 " + layer.transform.localPosition);
        }
    }

    /// <summary>Carries out one typed command; false for one it does not know.</summary>
    public bool Run(string line)
    {
        // Blank or space-only lines do nothing and return true; unknown words, missing arguments
        // or an unparsable KeyCode fall to the usage line, while a malformed number makes
        // int.Parse or float.Parse throw.
        var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        switch (words[0])
        {
            case "click" when words.Length > 1:
                // click joins the remaining words, so names with spaces work; press and drag take
                // only one word as the name.
                if (!Click(string.Join(" ", words.Skip(1)))) output.WriteLine("no active button named " + string.Join(" ", words.Skip(1)));
                break;
            case "key" when words.Length > 1 && Enum.TryParse(words[1], out KeyCode key):
                Key(key, words.Length > 2 ? int.Parse(words[2]) : 1);
                break;
            case "press" when words.Length > 1:
                if (!Press(words[1], words.Length > 2 ? int.Parse(words[2]) : 1)) output.WriteLine("nothing to press named " + words[1]);
                break;
            case "drag" when words.Length > 3:
                if (!Drag(words[1], float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture), words.Length > 4 ? int.Parse(words[4]) : 30))
                    output.WriteLine("nothing to drag named " + words[1]);
                break;
            case "wait" when words.Length > 1:
                Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            // Nothing to do here, since each handled command ends with Show below.
            case "show":
                break;
            case "quit":
                Quit = true;
                return true;
            default:
                output.WriteLine("commands: click <object name> | key <KeyCode> [frames] | press <object name> [frames] | drag <object name> <x> <y> [frames] | wait <seconds> | show | quit");
                return false;
        }
        // After quit, nothing more is printed.
        if (!Quit) Show();
        return true;
    }
}
