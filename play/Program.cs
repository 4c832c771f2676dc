// The start: does the Unity player's part (the scenes' root objects, the inspector wiring a job needs)
// and reads commands from standard input. Tests drive the same Player class without the console.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public static class Player
{
    /// <summary>
    /// Creates a scene root, sets the tag only when one is given (null keeps the default), and adds
    /// the component types in the order passed; with no types the object stays bare. The seat loop
    /// uses the tag to label each seat "00" to "07".
    /// </summary>
    static GameObject Root(string name, string tag = null, params Type[] scripts)
    {
        var go = new GameObject(name);
        if (tag != null) go.tag = tag;
        foreach (var t in scripts) go.AddComponent(t);
        return go;
    }

    /// <summary>
    /// Works like Root but parents the new object under parent and takes no tag, so a tagged child,
    /// such as the UI camera, is tagged by the caller on the returned object.
    /// </summary>
    static GameObject Child(GameObject parent, string name, params Type[] scripts)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        foreach (var t in scripts) go.AddComponent(t);
        return go;
    }

    // The SUIFW canvas of an app's first scene (the prefab holds Normal, Fixed, PopUp, ScriptsMgr, _UIMaskPanel).
    static GameObject Canvas()
    {
        // The tag set next is what Test_AchPopup looks for before it builds a second canvas.
        var canvas = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("UI_Prefabs/UI_Canvas"));
        canvas.tag = "_TagCanvas";
        Child(canvas, "UICamera", typeof(Camera)).tag = "_TagUICamera";
        return canvas;
    }

    // What the game's prefabs hold that a placeholder lacks: the pages of the rules, the story and the statistics,
    // the language toggles wired to the form's methods, the nickname input field, the avatar row's five cells.
    static void Prefab(GameObject p)
    {
        // The branch is chosen by p.name alone; a name that matches none of them leaves the object
        // untouched. For the rules, each of the eight types goes on Im_Cnnt/Im_Ctt_0N, where N is
        // its 1-based position (the fifth, Im_Ctt_05, on Im_Cnnt/Im_Ctt_05), and only the first
        // page starts active. Each story page's script is looked up by name in Assembly-CSharp;
        // Type.GetType returns null when there is no such type, and Page then adds no script.
        if (p.name == "UI_Pop_GameRules")
            p.GetComponent<UI_Pop_GameRules>().Rules = new[] { typeof(IntroductionTextPanel), typeof(NightContentView), typeof(DayContentView),
                typeof(WolfmanIntroPanel), typeof(Im_Ctt_05), typeof(RoleInfoPanel), typeof(Im_Ctt_07), typeof(RoleCardPanel) }.Select((t, i) => Page(p, "Im_Cnnt/Im_Ctt_0" + (i + 1), t, i == 0)).ToArray();
        else if (p.name == "UI_Pop_Story")
            p.GetComponent<UI_Pop_Story>().Pages = Enumerable.Range(1, 7).Select(i =>
                Page(p, "Story_Page0" + i, Type.GetType("Story_Page0" + i + ", Assembly-CSharp"), i == 1).transform).ToArray();
        else if (p.name == "UI_Pop_SelectLanguage")
            foreach (var l in new[] { "CN", "EN", "FCN" })
            {
                // Only FCN starts on. Each toggle gets a PrefabToggleCall whose method name is
                // "Choose" plus the code, so Tog_EN calls ChooseEN on the form.
                var tg = p.transform.Find("Tog_" + l).GetComponent<Toggle>();
                tg.isOn = l == "FCN";
                var call = tg.gameObject.AddComponent<PrefabToggleCall>();
                call.target = p.GetComponent<UI_Pop_SelectLanguage>(); call.method = "Choose" + l;
            }
        else if (p.name == "UI_Pop_DataStatistics")
            p.transform.Find("Im_Page_02").gameObject.SetActive(false);
        else if (p.name == "Im_HdpRow")
        {   // the row is an Image (Im_): UI_Normal_SelectHdp clears the grid by destroying Images
            p.AddComponent<Image>();
            // The five cells are the children Hdp_01 to Hdp_05, kept in that order.
            p.GetComponent<Im_HdpRow>().HdpObjects = Enumerable.Range(1, 5).Select(i => p.transform.Find("Hdp_0" + i).gameObject).ToArray();
        }
        else if (p.name == "UI_Normal_BattleSAScn")   // the battle's panels and their scripts, hidden but the action panel
        {
            // Each path gets its script (Im_Check gets none) and is hidden, including
            // Im_Act/Pl_ActNotice; its parent Im_Act keeps its state and is given UI_Act next.
            foreach (var (path, t) in new[] { ("GameOverPanel", typeof(UI_GameOverSA)), ("Im_Identificate", typeof(UI_IdentificatePlSA)),
                ("Im_IfCheck", typeof(UI_IfCheckSA)), ("Im_Quit", typeof(UI_QuitSA)), ("Im_Check", null), ("Im_Act/Pl_ActNotice", typeof(UI_ActNotice)) })
                Page(p, path, t, false);
            p.transform.Find("Im_Act").gameObject.AddComponent<UI_Act>();
        }
        else if (p.name == "UI_Pop_NickNm")
            p.transform.Find("IF_NickNm").GetComponent<InputField>().textComponent = p.transform.Find("IF_NickNm/Text").GetComponent<Text>();
    }

    /// <summary>
    /// Find accepts a slash path into nested children. If the path does not exist, Find returns
    /// null and the .gameObject access throws. The object is returned so that callers can take its
    /// transform.
    /// </summary>
    static GameObject Page(GameObject p, string path, Type script, bool on)
    {
        var g = p.transform.Find(path).gameObject;
        if (script != null) g.AddComponent(script);
        g.SetActive(on);
        return g;
    }

    // The game: a boot scene with the persistent managers, the main menu and the battle.
    public static void RegisterGame()
    {
        // The hook is assigned before any scene is registered or loaded.
        Engine.PrefabLoaded = Prefab;
        // Scene 0 builds the canvas, a MainMgr root with one child per manager, and the logo's
        // image and text roots.
        Engine.RegisterScene("Scn_Logo", 0, () =>
        {
            Canvas();
            var main = Root("MainMgr", null, typeof(MainMgr));
            // Each child is named after its type, for example a child "Mgr_Save" that holds
            // Mgr_Save; children are created in the array's order.
            foreach (var t in new[] { typeof(GameLevelManager), typeof(Mgr_LoadScn), typeof(MusicManger), typeof(Mgr_Language),
                typeof(Mgr_Save), typeof(Mgr_Currency), typeof(Mgr_Ach), typeof(DataStore), typeof(DataPlayer), typeof(HdpManager),
                typeof(TimeManager), typeof(TimeMgr), typeof(ResourcesManager), typeof(CommonHintDlg), typeof(Mgr_Progress) })
                Child(main, t.Name, t);
            Root("ImLogo", null, typeof(Image), typeof(ImLogo));
            Root("TxLogo", null, typeof(Text), typeof(TxLogo));
        });
        Engine.RegisterScene("Scn_Main", 1, () => Root("Scn_Main_Mgr", null, typeof(Scn_Main_Mgr)));
        Engine.RegisterScene("San_BattleSA", 2, () =>
        {
            // The status bar and its manager, which finds the bar's day and night banners when it wakes.
            var bar = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Pl_StatusBar"));
            // Renaming the copy drops the "(Clone)" suffix that Instantiate adds, so a lookup by
            // the plain name finds it.
            bar.name = "Pl_StatusBar";
            bar.transform.Find("DayBanner"); bar.transform.Find("NightBanner");
            Root("GameUIManager", null, typeof(GameUIManager));
            Root("Scn_BattleSA_Mgr", null, typeof(Scn_BattleSA_Mgr));
            Root("ServerC", null, typeof(ServerC));
            Root("NFPVERoom", null, typeof(Server.logic.fight.NFPVERoom));
            // The sky presets the scene fills in the inspector: 0 night, 1 day.
            var sky = Root("NightAndDay", "NightAndDay", typeof(SkyboxController));
            // The array order is what makes index 0 night and index 1 day. Each preset's Light is
            // a child of the sky named after the preset, and no skybox material is set, unlike in
            // FantasySkybox.
            sky.GetComponent<SkyboxController>().m_LightAndSkyList = new[] { "Night", "Day" }
                .Select(n => new LightAndSky { m_Name = n, m_Light = Child(sky, n, typeof(Light)).GetComponent<Light>() }).ToArray();
            var day = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("NightOrDay"));
            // The chained assignment gives the copy both the name and the tag "NightOrDay".
            day.name = day.tag = "NightOrDay";
            // A seat: name, number, head, the bite mark (plain objects: GameUIManager.ClearBtns removes every child with a Button).
            for (int i = 0; i < 8; i++)
            {
                // i.ToString("00") gives "00" to "07", used as both the name and the tag of each
                // seat.
                var seat = Root(i.ToString("00"), i.ToString("00"));
                Child(seat, "Tx_Nm", typeof(Text)); Child(seat, "Tx_Num", typeof(Text)); Child(seat, "Im_Hd", typeof(Image));
                // Each Child call returns the new object, which becomes the next parent, giving
                // the chain Im_BG/Im_Bitten/Text.
                Child(Child(Child(seat, "Im_BG", typeof(Image)), "Im_Bitten", typeof(Image)), "Text", typeof(Text));
            }
        });
    }

    // What the game's boot showed on the way to the first screen (a hint); the other apps show none.
    public static List<string> BootShown = new List<string>();

    // Boots the game as the logo scene would, then goes on to the main menu.
    public static void StartGame()
    {
        // BootShown is replaced by the first Settle, not appended to, so a second start drops the
        // earlier record. The second Settle's screens are then added after it.
        RegisterGame();
        SceneManager.LoadScene(0);
        BootShown = Settle();
        // The main menu is reached through the service locator's scene loader, not through
        // SceneManager.
        ServiceLocator.AudioService.SceneLoader.LoadScn("Scn_Main");
        BootShown.AddRange(Settle());
    }

    // The second app: logon (0), main panel (1), ID card (2).
    public static void StartPrototype()
    {
        Engine.RegisterScene("Scn_Logon", 0, () =>
        {
            Canvas();
            Root("Mgr_Logon_Scn", null, typeof(Mgr_Logon_Scn));
            Root("CommonHintDlg", null, typeof(CommonHintDlg));
            // The product code is written on the new root's RdPrJson right after it is created.
            Root("RdPrJson", null, typeof(RdPrJson)).GetComponent<RdPrJson>().Pr_Code = "P001";
        });
        // The banner's inspector fields, filled on its prefab as the prefab would hold them.
        var banner = Resources.Load<GameObject>("UI_Prefabs/UI_UserInfoBanner").GetComponent<UI_UserInfoBanner>();
        // These assignments act on the loaded prefab asset itself, so every banner instantiated
        // afterwards carries the three references.
        banner.PlayerHeadImage = banner.transform.Find("Im_Hdp").GetComponent<Image>();
        banner.PlayerNameText = banner.transform.Find("Tx_Nm").GetComponent<Text>();
        banner.PlayerLevelText = banner.transform.Find("Tx_Lv").GetComponent<Text>();
        Engine.RegisterScene("Scn_MainPanel", 1, () => Root("Mgr_Main_Scn", null, typeof(Mgr_Main_Scn)));
        Engine.RegisterScene("Scn_Card", 2, () => Root("Mgr_Card_Scn", null, typeof(Mgr_Card_Scn)));
        // Unlike StartGame, no Settle runs here, so BootShown stays as it was and FirstScreen
        // reports nothing passed.
        SceneManager.LoadScene(0);
        Engine.RunUntilIdle();
    }

    // Sample and test scenes: one scene a sample, with the objects and inspector fields its scripts use.
    public static void RegisterSamples()
    {
        // Loads a sample prefab and writes its own name into the asset's ES2UniqueID, so RedCube's
        // prefabName becomes "RedCube".
        GameObject Unique(string n) { var p = Resources.Load<GameObject>("Samples/" + n); p.GetComponent<ES2UniqueID>().prefabName = n; return p; }
        // Returns the typed component so that a field can be set in the same expression.
        T Add<T>(GameObject go) where T : Component => go.AddComponent<T>();
        Engine.RegisterScene("ES2_UniqueObjects", 0, () =>
        {
            // Three scene objects, each with an ES2UniqueID, are handed to the manager in the
            // order Cube, Sphere, Capsule.
            var scene = new[] { "Cube", "Sphere", "Capsule" }.Select(n => Root(n, null, typeof(ES2UniqueID))).ToArray();
            // The manager root carries UniqueSaveManager and UniqueGameLogic first;
            // UniqueObjectManager is added after them.
            var mgr = Add<UniqueObjectManager>(Root("UniqueObjectManager", null, typeof(UniqueSaveManager), typeof(UniqueGameLogic)));
            mgr.sceneObjects = scene;
            mgr.prefabs = new[] { Unique("RedCube"), Unique("BlueSphere") };
        });
        Engine.RegisterScene("ES2_Prefabs", 1, () => Add<PrefabManager>(Root("PrefabManager")).prefab = Resources.Load<GameObject>("Samples/Cube"));
        Engine.RegisterScene("ES2_WebTexture", 2, () =>
        {
            // Download mode builds "BlankObject" with no main texture; Upload mode builds
            // "TexturedObject" with the 2x2 Checker texture.
            foreach (var mode in new[] { UploadDownloadTexture.StorageMode.Download, UploadDownloadTexture.StorageMode.Upload })
            {
                var go = Root(mode == UploadDownloadTexture.StorageMode.Upload ? "TexturedObject" : "BlankObject", null, typeof(Renderer));
                var tex = new Texture2D(2, 2) { name = "Checker" };
                tex.LoadRawTextureData(new byte[] { 0, 255, 255, 0 });
                go.GetComponent<Renderer>().material = new Material { mainTexture = mode == UploadDownloadTexture.StorageMode.Upload ? tex : null };
                Add<UploadDownloadTexture>(go).mode = mode;
            }
        });
        Engine.RegisterScene("GUIAnim_Demo", 3, () => Root("Demo", null, typeof(Demo)));
        Engine.RegisterScene("FantasySkybox", 4, () =>
        {
            var canvas = Root("Canvas", null, typeof(Canvas));
            var ui = Add<FantasySkyboxUIController>(canvas);
            ui.m_Canvas = canvas.GetComponent<Canvas>();
            ui.m_Help_Button = Child(canvas, "Button_Help", typeof(Button)).GetComponent<Button>();
            // The help button's click is wired in code, to Button_Help.
            ui.m_Help_Button.onClick.AddListener(ui.Button_Help);
            ui.m_Help_Window = Child(canvas, "Help_Window");
            // Each of the help window's three buttons is wired to its own handler.
            foreach (var (n, a) in new (string, UnityEngine.Events.UnityAction)[] { ("Button_Minimize", ui.Button_Help_Minimize), ("Button_Support", ui.Button_Help_Support), ("Button_Products", ui.Button_Help_Products) })
                Child(ui.m_Help_Window, n, typeof(Button)).GetComponent<Button>().onClick.AddListener(a);
            ui.m_Details = Child(canvas, "Details");
            Child(ui.m_Details, "Text_ItemNum", typeof(Text)); Child(ui.m_Details, "Text_Details", typeof(Text));
            ui.m_HowTo = Child(canvas, "HowTo");
            Child(ui.m_HowTo, "Text_HowTo", typeof(Text));
            var sky = Add<SkyboxController>(Root("SkyboxController"));
            // Four presets in the order Night, Day, Sunset, Storm; each gets a child light
            // "Light_" plus its name and a new material named "Sky_" plus its name.
            sky.m_LightAndSkyList = new[] { "Night", "Day", "Sunset", "Storm" }.Select(n => new LightAndSky { m_Name = n,
                m_Light = Child(sky.gameObject, "Light_" + n, typeof(Light)).GetComponent<Light>(), m_Skybox = new Material { name = "Sky_" + n } }).ToArray();
            Root("Main Camera", null, typeof(Camera), typeof(CameraRotator), typeof(GyroCameraController));
        });
        // Returns early when an object named SampleManagers already exists, so the two test scenes
        // don't build the managers twice.
        void Managers()
        {
            if (GameObject.Find("SampleManagers") != null) return;
            var m = Root("SampleManagers");
            foreach (var t in new[] { typeof(GameLevelManager), typeof(ResourcesManager), typeof(MusicManger), typeof(Mgr_Language) }) Child(m, t.Name, t);
        }
        Engine.RegisterScene("Test_SystemUI", 5, () =>
        {
            Managers();
            var panel = Root("TestPanel");
            Child(panel, "ButtonAdd", typeof(Button)); Child(panel, "ButtonClose", typeof(Button)); Child(panel, "Text", typeof(Text));
            Add<test>(panel);
        });
        Engine.RegisterScene("Test_AchPopup", 6, () =>
        {
            Managers();
            // A canvas is built only when no object is tagged _TagCanvas.
            if (GameObject.FindGameObjectWithTag("_TagCanvas") == null) Canvas();
            Root("test1", null, typeof(test1));
        });
    }

    public static void StartSamples()
    {
        RegisterSamples();
        SceneManager.LoadScene(0);
        Engine.Frame();   // the first scene's scripts never rest: one frame shows what it loaded
    }

    // The open scene's objects, as a 3D sample shows them: path, position, scale, "(off)" when inactive.
    public static string Objects()
    {
        // The walk is depth-first. The 0.## format keeps at most two decimals and drops trailing
        // zeros, so (1.5, 0, 2.25) prints as shown. Inactive objects and their children are still
        // listed, marked "(off)".
        var lines = new List<string>();
        string V(Vector3 v) => $"({v.x:0.##}, {v.y:0.##}, {v.z:0.##})";
        void Walk(Transform t, string p)
        {
            p = p == null ? t.name : p + "/" + t.name;
            lines.Add(p + " " + V(t.localPosition) + " " + V(t.localScale) + (t.gameObject.activeSelf ? "" : " (off)"));
            foreach (Transform c in t) Walk(c, p);
        }
        // ToList takes a snapshot of the roots before the walk starts.
        foreach (var r in Engine.RootObjects.ToList()) Walk(r.transform, null);
        return string.Join("\n", lines);
    }

    // Every active UI element, numbered, with its path.
    public static List<(GameObject go, string line)> Elements()
    {
        // An inactive object ends the walk for its whole subtree. An active one is listed only if
        // it has at least one recognised component, but the path still runs through unlisted
        // parents.
        var list = new List<(GameObject, string)>();
        void Walk(Transform t, string path)
        {
            if (!t.gameObject.activeInHierarchy) return;
            path = path == null ? t.name : path + "/" + t.name;
            var parts = new List<string>();
            foreach (var c in t.gameObject.GetComponents<Component>())
            {
                // The else-if order decides the label: Text, InputField, Toggle, Slider, and only
                // then Button or another click handler. A Toggle therefore shows as a toggle, and
                // an object with a Button and a Text shows as "label" [button]. Distinct later
                // drops a repeated [button].
                if (c is Text tx) parts.Add("\"" + tx.text + "\"");
                else if (c is InputField f) parts.Add("[input: " + f.text + "]");
                else if (c is Toggle tg) parts.Add("[toggle " + (tg.isOn ? "on" : "off") + "]");
                else if (c is Slider s) parts.Add("[slider " + s.value + "]");
                else if (c is Button || c is IPointerClickHandler) parts.Add("[button]");
            }
            if (parts.Count > 0) list.Add((t.gameObject, path + " " + string.Join(" ", parts.Distinct())));
            for (int i = 0; i < t.childCount; i++) Walk(t.GetChild(i), path);
        }
        foreach (var r in Engine.RootObjects.ToList()) Walk(r.transform, null);
        // OnGUI buttons are added last, with no object and a "GUI/" prefix, each name once.
        foreach (var b in Engine.GuiButtons.Distinct()) list.Add((null, "GUI/" + b + " [button]"));   // OnGUI buttons
        return list;
    }

    /// <summary>
    /// Numbering starts at 1 and follows Elements' order, which is the order Target counts by.
    /// </summary>
    public static string Screen() =>
        string.Join("\n", Elements().Select((e, i) => (i + 1) + ". " + e.line));

    static GameObject Target(string what, out string error) => Target(what, out error, out _);

    /// <summary>
    /// A number N picks the Nth element, so "3" means the third line; 0 or less takes none and
    /// gives "unknown". Any other text matches a line whose path equals it or ends with "/" plus
    /// it, or an OnGUI button of that name.
    /// </summary>
    static GameObject Target(string what, out string error, out string gui)
    {
        var all = Elements();
        error = gui = null;
        var hits = int.TryParse(what, out int n) ? all.Skip(n - 1).Take(n >= 1 ? 1 : 0).ToList()
            : all.Where(e => e.line.Split(' ')[0] == what || e.line.Split(' ')[0].EndsWith("/" + what) || e.line == "GUI/" + what + " [button]" || e.line == what + " [button]").ToList();
        // The label is cut out of the line: "GUI/" is 4 characters and " [button]" is 9, so
        // "GUI/Start [button]" (18) gives Substring(4, 5) = "Start".
        if (hits.Count == 1 && hits[0].go == null) gui = hits[0].line.Substring(4, hits[0].line.Length - 13);
        if (hits.Count == 1) return hits[0].go;
        // No hit gives "unknown: "; two or more give "ambiguous: ".
        error = (hits.Count == 0 ? "unknown: " : "ambiguous: ") + what;
        return null;
    }

    /// <summary>
    /// Acts on every matching component of the object: a Button invokes its onClick, a Toggle flips
    /// isOn (which fires its change listeners), and any other click handler gets a PointerEventData
    /// built on the current EventSystem.
    /// </summary>
    public static void Click(GameObject go)
    {
        foreach (var c in go.GetComponents<Component>())
        {
            if (c is Button b) b.onClick.Invoke();
            else if (c is Toggle tg) tg.isOn = !tg.isOn;
            else if (c is IPointerClickHandler h) h.OnPointerClick(new PointerEventData(EventSystem.current));
        }
    }

    // One command line; returns what to print.
    public static string Do(string line)
    {
        // With a limit of three pieces, the third keeps the rest of the line, so "type 3 hello
        // world" types "hello world".
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        string err = null;
        GameObject go;
        // The screen from before is kept for the change report; "screen" skips it because it
        // returns at once.
        var before = words[0] == "screen" ? null : Screen();
        switch (words[0])
        {
            case "screen": return Screen();
            case "click":
            case "toggle":
                if (words.Length < 2) return "usage: " + words[0] + " N|PATH";
                // click and toggle take the whole rest of the line as the target, so an OnGUI
                // button name with spaces can still match.
                go = Target(line.Trim().Substring(words[0].Length).Trim(), out err, out string gui);
                // gui is set only on a single OnGUI hit, and it is checked before the null object
                // that such a hit returns.
                if (gui != null) Engine.ClickGui(gui);
                else if (go == null) return err;
                else Click(go);
                break;
            case "type":
                if (words.Length < 2) return "usage: type N|PATH TEXT";
                // Only the second word picks the element; when there is no third word, the input
                // is set to empty.
                go = Target(words[1], out err);
                if (go == null) return err;
                var input = go.GetComponents<Component>().OfType<InputField>().FirstOrDefault();
                if (input == null) return "not an input: " + words[1];
                input.text = words.Length > 2 ? words[2] : "";
                break;
            case "key":
                // The key name is parsed case-insensitively, so "key return" presses
                // KeyCode.Return.
                if (words.Length < 2 || !Enum.TryParse(words[1], true, out KeyCode k)) return "unknown key";
                Engine.PressKey(k);
                break;
            case "wait":
                // The default is 1 second. Simulated time grows by fixedDeltaTime per frame, so
                // with a step of 0.02 a wait of 1 runs 50 frames. Each frame sleeps 20 ms while
                // TimeManager has a step waiting on the real clock, and the loop ends early when a
                // quit is requested.
                float secs = words.Length > 1 && float.TryParse(words[1], out float s) ? s : 1f;
                for (float t = 0; t < secs && !Engine.QuitRequested; t += Time.fixedDeltaTime) { if (Scheduled()) System.Threading.Thread.Sleep(20); Engine.Frame(); }
                break;
            case "scene":
                // With no name given, the command lists the scene's objects instead of loading
                // one.
                if (words.Length < 2) return Objects();
                SceneManager.LoadScene(words[1]);
                break;
            default: return "unknown command: " + words[0];
        }
        // Every command that acted lets the game settle and then reports only what differs from
        // the screen before.
        var shown = Settle();
        return Changes(before, Screen(), shown);
    }

    // Runs frames until the game is idle (or a bound); returns what a hint or a step showed on the way.
    static List<string> Settle()
    {
        // At most 200 rounds. A round runs while RunUntilIdle(10) returns its bound of 10 or a
        // scheduled step is still pending, and each round records the screen as it stood.
        var shown = new List<string>();
        for (int i = 0; i < 200 && (Engine.RunUntilIdle(10) == 10 || Scheduled()); i++)
        {
            if (Scheduled()) System.Threading.Thread.Sleep(200);   // TimeManager keeps the real clock: let it pass
            shown.Add(Screen());
        }
        return shown;
    }

    // Steps the game's TimeManager has scheduled by the wall clock and not yet run.
    public static bool Scheduled()
    {
        // With no scheduler this returns false. Otherwise it reads TimeManager's private schedules
        // and pendingRemovals by reflection; more schedules than pending removals means a step is
        // still waiting.
        var tm = ServiceLocator.AudioService.Scheduler;
        if (tm == null) return false;
        var f = typeof(TimeManager).GetField("schedules", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        var p = typeof(TimeManager).GetField("pendingRemovals", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        return ((System.Collections.IDictionary)f.GetValue(tm)).Count > ((System.Collections.IList)p.GetValue(tm)).Count;
    }

    /// <summary>
    /// Drops the "N. " number so lines compare regardless of their position; a line with no space
    /// is kept whole, since IndexOf gives -1 and the cut starts at 0.
    /// </summary>
    static string Body(string l) => l.Substring(l.IndexOf(' ') + 1);

    static string Changes(string before, string after, List<string> shown)
    {
        // New lines are those whose body was not on the screen before; gone lines are bodies from
        // before that are missing now.
        var old = new HashSet<string>(before.Split('\n').Select(Body));
        var now = after.Split('\n').Where(l => l.Length > 0).ToList();
        var lines = now.Where(l => !old.Contains(Body(l))).ToList();
        var last = new HashSet<string>(now.Select(Body));
        var gone = old.Where(b => b.Length > 0 && !last.Contains(b)).ToList();
        // More than ten gone are reported as a count, so 12 gives "(gone: 12 elements)"; ten or
        // fewer are listed one by one.
        lines.AddRange(gone.Count > 10 ? new[] { "(gone: " + gone.Count + " elements)" } : gone.Select(b => "(gone) " + b));
        lines.AddRange(Passed(old, last, shown));
        return lines.Count == 0 ? "(no change)" : string.Join("\n", lines);
    }

    /// <summary>
    /// Reports bodies seen during settling that were on neither the screen before nor the one
    /// after, each once.
    /// </summary>
    static IEnumerable<string> Passed(HashSet<string> old, HashSet<string> last, List<string> shown) =>
        shown.SelectMany(s => s.Split('\n')).Select(Body).Where(b => b.Length > 0 && !old.Contains(b) && !last.Contains(b)).Distinct().Select(b => "(shown, then gone) " + b);

    // The first screen, and what the start showed on the way to it.
    public static string FirstScreen()
    {
        // With an empty "before" set, anything the boot showed that is missing from the first
        // screen is reported as shown, then gone.
        var now = Screen();
        return string.Join("\n", new[] { now }.Concat(Passed(new HashSet<string>(), new HashSet<string>(now.Split('\n').Select(Body)), BootShown)));
    }
}

// A Toggle listener as a prefab stores it (target and method), bound when the copy wakes.
public class PrefabToggleCall : MonoBehaviour
{
    /// <summary>
    /// The target and method are filled in by Prefab; Awake binds them.
    /// </summary>
    public MonoBehaviour target;
    public string method;
    void Awake()
    {
        var tg = GetComponent<Toggle>();
        // The named method is bound on target as a UnityAction<bool>, so it must take one bool and
        // return void, or CreateDelegate throws.
        tg.onValueChanged.AddListener((UnityEngine.Events.UnityAction<bool>)Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction<bool>), target, method));
        // the prefab's ToggleGroup: turning one on turns its siblings off
        tg.onValueChanged.AddListener(on => { if (on) foreach (var o in transform.parent.GetComponentsInChildren<Toggle>()) if (o != tg) o.isOn = false; });
    }
}

public static class Program
{
    /// <summary>
    /// The first argument picks the app and defaults to "game"; any other value prints the usage to
    /// standard error and returns 2.
    /// </summary>
    public static int Main(string[] args)
    {
        string app = args.Length > 0 ? args[0] : "game";
        if (app == "game") Player.StartGame();
        else if (app == "prototype") Player.StartPrototype();
        else if (app == "samples") Player.StartSamples();
        else { Console.Error.WriteLine("usage: play game|prototype|samples"); return 2; }
        Console.WriteLine(Player.FirstScreen());
        string line;
        // The loop ends when a quit is requested, when input ends, or on the line "quit".
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            Console.WriteLine(Player.Do(line));
        }
        if (!Engine.QuitRequested) Application.Quit();   // closing the player, as Unity does
        return 0;
    }
}
