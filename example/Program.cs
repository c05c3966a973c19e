// The start: this program stands in for the Unity engine's player and the start scene. It builds
// the scene in code, runs frames at 60 a second and reads a player's commands from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Button binds every onClick to the UIManager held in ui, so BuildStartScene must set ui before it
/// makes its first button. Every scene is built in code, and the commands then act on
/// Engine.objects.
/// </summary>
public static class Host
{
    /// <summary>
    /// One frame at 60 a second, about 0.0167 s; the wait command converts seconds to frames with
    /// the same 60.
    /// </summary>
    const float FrameTime = 1f / 60f;
    static UIManager ui;

    public static void Main()
    {
        // Start runs one frame on its own, so the scripts' Awake and Start have run before the
        // first command is read.
        Start();
        string line;
        // The loop ends at the end of input, where ReadLine gives null, or on "quit" with spaces
        // around it allowed; quit runs no frame.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Do(line);
        }
    }

    /// <summary>Starts the program: the start scene is built and its first frame runs.</summary>
    public static void Start()
    {
        // Engine.Start builds the scene at once; the frame after it is what wakes and starts its
        // scripts.
        Engine.Start(BuildStartScene);
        Engine.Frame(FrameTime);
    }

    /// <summary>Runs one command, then at least one frame.</summary>
    public static void Do(string line)
    {
        // The line splits into at most two parts, so the argument keeps its inner spaces. An empty
        // line gives one empty word and reaches the default branch, which prints the command list.
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        int frames = 1;
        switch (words[0])
        {
            case "tap":
                // Several buttons share a name, such as OnReplay on the pause, game-over and
                // complete panels, so only one a finger can reach is taken. If several are
                // reachable, the one created first wins, because objects are listed in creation
                // order.
                GameObject button = Engine.objects.FirstOrDefault(o => o.name == argument && o.GetComponent<UIButton>() != null && OnScreen(o));
                if (button == null) Console.WriteLine(argument + " is not on screen");
                else button.SendMessage("OnClick");
                break;
            case "wait":
                // The argument is read in the invariant culture and rounded to whole frames, with
                // at least one frame. For example, "wait 0.5" gives 30 frames and "wait 0" gives
                // 1. Text that is not a number throws, and Do does not catch it.
                frames = Math.Max(1, (int)Math.Round(float.Parse(argument, CultureInfo.InvariantCulture) * 60));
                break;
            case "key":
                // The name must match a KeyCode member exactly, as in "key Escape". Frame clears
                // the key after one frame, so it reads as pressed for the single frame that
                // follows.
                Input.pressed = Enum.Parse<KeyCode>(argument);
                break;
            case "score":
                // This sets the run's score directly so that the menus shown next can read it.
                BikeController.score = int.Parse(argument);
                break;
            case "coins":
                BikeController.coinsCollected = int.Parse(argument);
                break;
            // A crash is played out the way the level would do it: the ragdoll appears, the bike
            // is hidden, and then the game-over menu opens.
            case "crash":
                BikeController.instance.characterRagdoll.SetActive(true);
                BikeController.instance.gameObject.SetActive(false);
                UIManager.instance.OnGameOver();
                break;
            case "finish":
                UIManager.instance.OnGameComplete();
                break;
            case "show":
                Console.WriteLine("level: " + Application.loadedLevelName + ", banner: " + (AdmobAd.Instance().bannerShown ? "shown" : "none"));
                // Only roots start the listing; Show reaches every other object through its
                // parents.
                foreach (GameObject root in Engine.objects.Where(o => o.transform.parent == null).ToList())
                {
                    Show(root.transform, "");
                }
                break;
            case "prefs":
                // The file is printed as PlayerPrefs wrote it. Nothing is printed before the first
                // Set or DeleteAll call creates it.
                if (File.Exists(PlayerPrefs.path)) Console.WriteLine(File.ReadAllText(PlayerPrefs.path).TrimEnd());
                break;
            default:
                Console.WriteLine("commands: tap NAME, wait S, key Escape, score N, coins N, crash, finish, show, prefs, quit");
                break;
        }
        // Frames run after every command, even after an unknown one, so the effects of a tap show
        // up after Update has run once.
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(FrameTime);
        }
    }

    /// <summary>A player's finger reaches an object that is active and not in a fully faded panel.</summary>
    static bool OnScreen(GameObject o)
    {
        // The walk climbs from the object to its root. Any panel on the way with alpha 0 hides
        // everything under it, even active objects.
        for (Transform t = o.transform; t != null; t = t.parent)
        {
            UIPanel panel = t.GetComponent<UIPanel>();
            if (panel != null && panel.alpha == 0) return false;
        }
        return o.activeInHierarchy;
    }

    /// <summary>
    /// Prints one line per active object and indents each child two spaces deeper. An inactive
    /// object is skipped together with its children.
    /// </summary>
    static void Show(Transform t, string indent)
    {
        if (!t.gameObject.activeSelf) return;
        string line = indent + t.name;
        UILabel label = t.GetComponent<UILabel>();
        if (label != null) line += " \"" + label.text + "\"";
        UIPanel panel = t.GetComponent<UIPanel>();
        if (panel != null) line += " alpha=" + panel.alpha.ToString("0.##", CultureInfo.InvariantCulture);
        UISlider slider = t.GetComponent<UISlider>();
        if (slider != null) line += " value=" + slider.value.ToString("0.##", CultureInfo.InvariantCulture);
        AudioSource audio = t.GetComponent<AudioSource>();
        if (audio != null && audio.isPlaying) line += " playing";
        Vector3 p = t.localPosition, s = t.localScale;
        // The position is printed only when it differs from zero and the scale only when it
        // differs from (1, 1, 1), so most lines carry neither.
        if (p.x != 0 || p.y != 0 || p.z != 0) line += " position=" + p;
        if (s.x != 1 || s.y != 1 || s.z != 1) line += " scale=" + s;
        Console.WriteLine(line);
        // A fully faded panel is listed itself, but its contents are not, which matches what
        // OnScreen lets a finger reach.
        if (panel != null && panel.alpha == 0) return;
        for (int i = 0; i < t.childCount; i++)
        {
            Show(t.GetChild(i), indent + "  ");
        }
    }

    /// <summary>
    /// The object is parented before its active flag is set. A null parent makes it a root.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool active = true)
    {
        GameObject o = new GameObject(name);
        if (parent != null) o.transform.parent = parent.transform;
        o.SetActive(active);
        return o;
    }

    static T Make<T>(string name, GameObject parent, bool active = true) where T : Component, new()
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel label = Make<UILabel>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>A button named after the UIManager method it calls, unless another method is named.</summary>
    static GameObject Button(string name, GameObject parent, string method = null, bool active = true)
    {
        UIButton button = Make<UIButton>(name, parent, active);
        // The named method must be a UIManager method with no arguments that returns void, to
        // match Action. A name with no such method makes CreateDelegate throw while the scene is
        // being built.
        button.onClick = (Action)Delegate.CreateDelegate(typeof(Action), ui, method ?? name);
        return button.gameObject;
    }

    static void Tween(GameObject o, Vector3 from, Vector3 to, float factor)
    {
        TweenPosition tween = o.AddComponent<TweenPosition>();
        // The tween stays idle until something calls Play or PlayReverse.
        tween.enabled = false;
        tween.from = from;
        tween.to = to;
        tween.tweenFactor = factor;
        // The object is placed where the tween's factor puts it. Factor 0 leaves it at from, and
        // factor 1 at to, so the play button starts at (0, -200, 0).
        o.transform.localPosition = Vector3.Lerp(from, to, factor);
    }

    static void BuildStartScene()
    {
        // ui must be set here, ahead of the first Button call.
        ui = Make<UIManager>("UIManager", null);
        // Each array holds 48 entries, one per level button made below.
        ui.minScore = Enumerable.Repeat(2000, 48).ToArray();
        ui.coinsPerLevel = Enumerable.Repeat(20, 48).ToArray();

        ui.mainPanel = Make<UIPanel>("mainPanel", null);
        GameObject main = ui.mainPanel.gameObject;
        ui.homePanel = Make<UIPanel>("homePanel", main);
        GameObject homePanel = ui.homePanel.gameObject;
        // Factor 0 keeps the home panel in view; playing the tween slides it 2000 units to the
        // left.
        Tween(homePanel, Vector3.zero, new Vector3(-2000, 0, 0), 0);
        ui.home = Make("home", homePanel);
        ui.play = Button("OnPlay", ui.home).transform;
        // Its levelPanel is assigned further down, once the level panel exists.
        playbtn playButton = ui.play.gameObject.AddComponent<playbtn>();
        Tween(ui.play.gameObject, new Vector3(0, -600, 0), new Vector3(0, -200, 0), 1);
        ui.upgrades = Button("OnupGrade", ui.home).transform;
        Tween(ui.upgrades.gameObject, new Vector3(0, -600, 0), new Vector3(0, -300, 0), 1);
        // Each name is both the button's name and the UIManager method it calls.
        foreach (string name in new[] { "OnSetting", "OnHelp", "OnFreeCoins", "OnPromotion" })
        {
            Button(name, ui.home);
        }
        ui.collectedCoinsAll = Label("collectedCoinsAll", ui.home);
        ui.collectedStarsAll = Label("collectedStarsAll", ui.home);
        goldss golds = Make<goldss>("goldss", ui.home);
        golds.goldsText = Label("Golds", golds.gameObject).gameObject;
        ui.setting = Make("setting", homePanel, false);
        // The ON and OFF buttons both call the same toggle.
        Button("ON", ui.setting, "OnSoundOnOff");
        Button("OFF", ui.setting, "OnSoundOnOff");
        Button("OnSettingBack", ui.setting);
        ui.firstCoinsPanel = Make<UIPanel>("firstCoinsPanel", homePanel);
        Button("OnFirstCoins", ui.firstCoinsPanel.gameObject);

        ui.stagePanel = Make<UIPanel>("stagePanel", main, false);
        GameObject stagePanel = ui.stagePanel.gameObject;
        UILabel[] stageLabels = new UILabel[4];
        GameObject[] stageLocks = new GameObject[4];
        for (int stage = 1; stage <= 4; stage++)
        {
            GameObject stageButton = Button("OnStageSelect" + stage, stagePanel);
            stageLabels[stage - 1] = Label("Stars", stageButton);
            // Stage 1 gets no Lock, so stageLocks[0] stays null and only stages 2 to 4 are
            // assigned.
            if (stage > 1) stageLocks[stage - 1] = Make("Lock", stageButton);
        }
        ui.collectedStage1 = stageLabels[0];
        ui.collectedStage2 = stageLabels[1];
        ui.collectedStage3 = stageLabels[2];
        ui.collectedStage4 = stageLabels[3];
        ui.stage2_lock = stageLocks[1];
        ui.stage3_lock = stageLocks[2];
        ui.stage4_lock = stageLocks[3];
        Button("OnBack_stage", stagePanel);

        ui.levelPanel = Make<UIPanel>("levelPanel", main, false);
        GameObject levelPanel = ui.levelPanel.gameObject;
        playButton.levelPanel = ui.levelPanel;
        // Factor 0 puts the level panel 2000 units to the right, out of view, ready to slide in.
        Tween(levelPanel, new Vector3(2000, 0, 0), Vector3.zero, 0);
        ui.levelScrollView = Make<UIScrollView>("levelScrollView", levelPanel);
        // The spring stays idle until a script gives it a target and enables it.
        ui.levelScrollView.gameObject.AddComponent<SpringPanel>().enabled = false;
        ui.Levels = new GameObject[48];
        for (int n = 1; n <= ui.Levels.Length; n++)
        {
            GameObject level = Button("Level" + n, ui.levelScrollView.gameObject, "OnLevelSelect");
            // The label is made before the lock, so the label is the button's child 0 and the lock
            // its child 1. Swapping these two calls would swap those indices.
            Label("Label", level, n.ToString());
            level.AddComponent<LevelEditor>().levelLock = Make("Lock", level);
            ui.Levels[n - 1] = level;
        }
        Button("OnLeftArrow", levelPanel);
        Button("OnRightArrow", levelPanel);
        Button("OnBack", levelPanel);

        ui.loadingpanel = Make<UIPanel>("loadingpanel", main, false);
        ui.levelDisplay = Label("levelDisplay", ui.loadingpanel.gameObject);
        ui.loadingSlider = Make<UISlider>("loadingSlider", ui.loadingpanel.gameObject);

        ui.bikeSelectionPanel = Make<UIPanel>("bikeSelectionPanel", main, false);
        GameObject bikePanel = ui.bikeSelectionPanel.gameObject;
        ui.Bikes = new List<Transform>();
        for (int i = 0; i < 7; i++)
        {
            Transform bike = Make("Bike" + (i + 1), bikePanel).transform;
            // Bike i+1 sits 1000 units further left than the one before: Bike1 is at 0, Bike2 at
            // -1000, and so on to Bike7 at -6000.
            bike.localPosition = new Vector3(-1000 * i, 0, 0);
            ui.Bikes.Add(bike);
        }
        ui.Speedbar = Make("Speedbar", bikePanel);
        ui.Handlingbar = Make("Handlingbar", bikePanel);
        ui.motorPrice = Label("motorPrice", bikePanel);
        ui.haveGold = Label("haveGold", bikePanel);
        ui.bikeLeftArrow = Button("OnLeftArrowBike", bikePanel).transform;
        ui.bikeRightArrow = Button("OnRightArrowBike", bikePanel).transform;
        ui.buy_btn = Button("OnBuy", bikePanel);
        ui.selectBike_btn = Button("OnSelectBike", bikePanel);
        Button("OnInApp", bikePanel);
        Button("OnBack_bike", bikePanel);
        ui.inappPanel = Make<UIPanel>("inappPanel", main, false);
        Button("OnBack_selectBike", ui.inappPanel.gameObject);

        // The in-game, pause, game-over, complete, fade and instruction panels are roots rather
        // than children of mainPanel, so changes to mainPanel do not affect them.
        ui.inGamePlayPanel = Make<UIPanel>("inGamePlayPanel", null, false);
        Button("OnPause", ui.inGamePlayPanel.gameObject);
        ui.scoreDisplay = Label("scoreDisplay", ui.inGamePlayPanel.gameObject);
        ui.collectedCoins = Label("collectedCoins", ui.inGamePlayPanel.gameObject);

        ui.pausePanel = Make<UIPanel>("pausePanel", null, false);
        foreach (string name in new[] { "OnContinue", "OnReplay", "OnMenu" })
        {
            Button(name, ui.pausePanel.gameObject);
        }

        ui.gameOverPanel = Make<UIPanel>("gameOverPanel", null, false);
        // This button is named "revive" but calls OnReposRevive.
        ui.revive = Button("revive", ui.gameOverPanel.gameObject, "OnReposRevive");
        Button("OnReplay", ui.gameOverPanel.gameObject);
        Button("OnReset", ui.gameOverPanel.gameObject);

        ui.levelCompletePanel = Make<UIPanel>("levelCompletePanel", null);
        GameObject completePanel = ui.levelCompletePanel.gameObject;
        // The panel is active but fully faded. OnScreen and show therefore treat its contents as
        // hidden until something raises alpha.
        ui.levelCompletePanel.alpha = 0;
        LevelComplete complete = completePanel.AddComponent<LevelComplete>();
        complete.stars = new GameObject[3];
        for (int i = 0; i < complete.stars.Length; i++)
        {
            complete.stars[i] = Make("Star" + (i + 1), completePanel);
            // Each filled star starts hidden at zero scale. Its idle TweenScale grows it to the
            // default scale of (1, 1, 1) when played.
            GameObject filled = Make("Filled", complete.stars[i], false);
            filled.transform.localScale = Vector3.zero;
            filled.AddComponent<TweenScale>().enabled = false;
        }
        complete.score = Label("score", completePanel);
        ui.NextlevelButton = Button("OnNextLevel", completePanel);
        Button("OnReplay", completePanel);
        Button("OnMenu", completePanel);

        ui.fadepanel = Make<UIPanel>("fadepanel", null, false);
        // The fade panel starts both inactive and fully transparent.
        ui.fadepanel.alpha = 0;
        ui.instructionPanel = Make<UIPanel>("instructionPanel", null, false);
        Button("OnHelpback", ui.instructionPanel.gameObject);
        Make("Page", ui.instructionPanel.gameObject, false);

        GameObject music = Make("Music", null);
        music.AddComponent<AudioSource>();
        music.AddComponent<soundcontrol>();
        Make<heyzz>("heyzz", null);
        SoundManger sounds = Make<SoundManger>("SoundManger", null);
        sounds.engine = Make<AudioSource>("EngineSound", sounds.gameObject);
        sounds.star = Make<AudioSource>("StarSound", sounds.gameObject);
        Make<GameManager>("GameManager", null);
        // The bike and its ragdoll are separate roots, and only the ragdoll starts inactive. The
        // crash command swaps which of the two is active.
        Make<BikeController>("Bike", null).characterRagdoll = Make("Ragdoll", null, false);
    }
}
