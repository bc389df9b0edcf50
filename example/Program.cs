// The start: does Unity's part and no more. It builds the game's scene out of the real components
// of src/, wired as the scene file wires them, then reads one command a line from standard input
// and runs one frame after each. README.md lists the commands.
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using GURLs;
using io.topvpn.vpn_api;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        // Exactly three arguments are required; any other count prints the usage and returns 2
        // before a scene exists.
        if (args.Length != 3)
        {
            Console.WriteLine("usage: Example COMPANY_NAME BUNDLE_IDENTIFIER PRODUCT_NAME < commands");
            return 2;
        }
        // The settings are set before BuildScene because AddComponent on an active object sends
        // Awake and OnEnable at once, so anything a component reads there must already be in
        // place.
        Application.companyName = args[0];
        Application.bundleIdentifier = args[1];
        Application.productName = args[2];
        BuildScene();

        string line;
        // Each line is one command, and exactly one frame follows it even when it can't be read,
        // so Start, Update and a coroutine step come after every command; at end of input Quit
        // destroys every object.
        while ((line = Console.ReadLine()) != null)
        {
            // An empty line gives no words, and Play rejects it.
            if (!Play(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
                Console.WriteLine("can't read: " + line);
            Engine.RunFrame();
        }
        Engine.Quit();
        return 0;
    }

    /// <summary>
    /// The game is launched: its scene is loaded and the first frame runs. Screens that open later
    /// start inactive.
    /// </summary>
    static void BuildScene()
    {
        // MainMenu starts inactive and is handed to the loading canvas, which later opens it.
        GameObject menu = Make("MainMenu", false);
        CanvasLoadingScript loading = Make("LoadingCanvas").AddComponent<CanvasLoadingScript>();
        // Fields set after AddComponent on an active object arrive after its Awake and OnEnable
        // but before Start, which the first RunFrame at the end of BuildScene sends.
        loading.delayBeforeGoingToMenu = 2f;
        loading.startObjects = new[] { menu };

        // PauseScreen is inactive, so AdForPause wakes only when it is first shown, and each later
        // show sends OnEnable again.
        GameObject pause = Make("PauseScreen", false);
        pause.AddComponent<AdForPause>();
        GameObject result = Make("FightResult", false);
        AdsFight fight = result.AddComponent<AdsFight>();
        // FightInfo and RewardText are active themselves but inactive in the hierarchy until
        // FightResult is shown.
        fight.fightInfo = Make("FightInfo", true, result).AddComponent<Text>();
        fight.rewardText = Make("RewardText", true, result).AddComponent<Text>();

        Make("PolicyButton").AddComponent<BtnUrl>();
        GameObject store = Make("StoreButton");
        store.AddComponent<BtnUrl>();
        GameObject moreGames = Make("MoreGamesButton");
        // Only MoreGamesButton gets isMoreGames; the other two BtnUrl keep the field's default.
        Wire(moreGames.AddComponent<BtnUrl>(), "isMoreGames", true);

        ShowHide rule = Make("MenuButtons").AddComponent<ShowHide>();
        rule.menu = new[] { menu };
        // PopupWindow is made first as an argument, and ExitPopup under it is active itself, so
        // ExitPopup is active in the hierarchy only while PopupWindow is shown.
        rule.deactivators = new[] { pause, Make("ExitPopup", true, Make("PopupWindow", false)) };
        rule.btn1 = store;
        rule.btn2 = moreGames;

        Luminati peer = Make("Peer").AddComponent<Luminati>();
        Wire(peer, "settingsWindow", Make("SettingsWindow", false));
        Wire(peer, "activeIndicator", Make("ActiveIndicator", false));
        Wire(peer, "tosLink", "https://peer-sdk.example/tos");

        RateAs rate = Make("RateRow", false).AddComponent<RateAs>();
        rate.starsOn = new GameObject[5];
        rate.starsOff = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // Each StarOn is made inactive and each StarOff active, in the order StarOn0,
            // StarOff0, StarOn1 and so on, which is the order print lists them in.
            rate.starsOn[i] = Make("StarOn" + i, false, rate.gameObject);
            rate.starsOff[i] = Make("StarOff" + i, true, rate.gameObject);
        }

        Make("Analytics").AddComponent<LANRIDORFlurry>();
        // Start reaches only components active in the hierarchy now; the rest get it in the first
        // frame after they are shown.
        Engine.RunFrame();
    }

    /// <summary>
    /// The constructor adds the object to Engine.Objects, so the order of Make calls is the order
    /// print uses and the order Play searches names in.
    /// </summary>
    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Sets an inspector field, private [SerializeField] ones included.
    /// </summary>
    static void Wire(object component, string field, object value)
    {
        // Only non-public instance fields are looked up; public ones are assigned directly in
        // BuildScene.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }

    static bool Play(string[] words)
    {
        GameObject target = null;
        // The loop does not stop at a match, so of several objects with one name the last one made
        // is the target.
        foreach (GameObject go in Engine.Objects)
            if (words.Length > 1 && go.name == words[1])
                target = go;
        string last = words.Length > 0 ? words[words.Length - 1] : "";
        int n;
        bool isInt = int.TryParse(last, out n);
        float f;
        bool isFloat = float.TryParse(last, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
        bool ok;

        // The case is chosen by the first word and the word count: "click RateRow RateAsButton 3"
        // gives "click/4", with n = 3.
        switch ((words.Length > 0 ? words[0] : "") + "/" + words.Length)
        {
            case "show/2":
            case "hide/2":
                if (target == null)
                    return false;
                target.SetActive(words[0] == "show");
                return true;
            case "click/3":
            case "click/4":
                if (target == null || (words.Length == 4 && !isInt))
                    return false;
                // With three words no argument is passed, so the method must take none.
                target.SendMessage(words[2], words.Length == 4 ? n : null);
                return true;
            case "pref/2":
                // A key never set prints 0.
                Console.WriteLine(words[1] + " = " + PlayerPrefs.GetInt(words[1]));
                return true;
            case "pref/3":
                if (!isInt)
                    return false;
                PlayerPrefs.SetInt(words[1], n);
                return true;
            case "life/2":
                if (!isFloat)
                    return false;
                UFE.GetPlayer1().currentLifePoints = f;
                return true;
            case "ads/2":
                if (!bool.TryParse(last, out ok))
                    return false;
                GBNHZinit.Load(ok);
                return true;
            case "choose/2":
                if (!isInt)
                    return false;
                api.choose(n);
                return true;
            case "wait/2":
                if (!isFloat)
                    return false;
                // Frames run back to back with 15 ms sleeps until f seconds of real time have
                // passed, so wait 1 runs roughly 60 frames.
                for (float end = Time.realtimeSinceStartup + f; Time.realtimeSinceStartup < end; Engine.RunFrame())
                    Thread.Sleep(15);
                return true;
            case "print/1":
                foreach (GameObject go in Engine.Objects)
                {
                    Text text = go.GetComponent<Text>();
                    // The on/off shown is activeSelf, so a child of a hidden parent still prints
                    // on.
                    Console.WriteLine(go.name + (go.activeSelf ? " on" : " off") + (text == null ? "" : " \"" + text.text + "\""));
                }
                return true;
            case "restart/1":
                // Quit clears the scene but not PlayerPrefs or the peer SDK's static state, so
                // restart acts as a relaunch on the same device.
                Engine.Quit();
                BuildScene();
                return true;
        }
        return false;
    }
}
