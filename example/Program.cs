// The example does Unity's part: it builds the scenes' objects in code, as the scene files would
// hold them, runs the frames and passes on clicks and keys read from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects when SceneManager loads it, and wires the components' public fields
/// to the objects created alongside them, so the scripts under src find their references already
/// set before any Start runs.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Every object is created as a scene root and only then moved under its parent and given its
    /// active flag, so components added afterwards see the final hierarchy and state.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Because the component is added after SetActive, a component on an object created inactive
    /// gets no Awake until that object, and every parent above it, is active.
    /// </summary>
    static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component, new() =>
        Make(name, parent, active).AddComponent<T>();

    /// <summary>
    /// Sprite i is named name followed by i, so Sprites("buy", 2) gives buy0 and buy1; these names
    /// are what Show prints for an Image's sprite.
    /// </summary>
    static Sprite[] Sprites(string name, int count) =>
        Enumerable.Range(0, count).Select(i => new Sprite { name = name + i }).ToArray();

    /// <summary>
    /// Element i holds value(i) for i from 0 to count - 1, so Table(12, i =&gt; 5 * (i + 1)) gives
    /// 5, 10, up to 60.
    /// </summary>
    static int[] Table(int count, Func<int, int> value) => Enumerable.Range(0, count).Select(value).ToArray();

    /// <summary>Fills the scene list once: 0 the menu, 1 the level, 2 the demo.</summary>
    public static void Register()
    {
        // A second call adds nothing, since the list is already filled; the order of the three
        // calls fixes the build indexes that LoadScene(int), the "load" command and Main's "load
        // 0" rely on.
        if (SceneManager.sceneCountInBuildSettings > 0) return;
        SceneManager.AddToBuildSettings("Menu", Menu);
        SceneManager.AddToBuildSettings("Level", Level);
        SceneManager.AddToBuildSettings("Demo", () => Make("Demo").AddComponent<Demo00>());
    }

    /// <summary>
    /// The Android_Unity_Ads component sits on a root object of its own, while its reward objects
    /// go under the given canvas; the reward window and the panel start inactive. Level keeps the
    /// returned component to set more fields, Menu drops it.
    /// </summary>
    static Android_Unity_Ads Ads(Transform ui)
    {
        Android_Unity_Ads ads = Add<Android_Unity_Ads>("Android_Unity_Ads");
        ads.RewardAds = Make("RewardAds", ui, false);
        Add<Text>("RewardText", ads.RewardAds.transform);
        foreach (string reward in new[] { "grenade", "armor", "medal", "cash" })
            Make(reward, ads.RewardAds.transform);
        ads.RewardAds_panal = Make("RewardAds_panal", ui, false);
        ads.Obj = Make("Obj", ui);
        return ads;
    }

    static void Menu()
    {
        // One Manager object carries the menu animation, menu manager, loading and level-selection
        // components.
        Canvas canvas = Add<Canvas>("Canvas");
        Transform ui = canvas.transform;
        GameObject manager = Make("Manager");
        MM_Animation menu = manager.AddComponent<MM_Animation>();
        MM_manager mm = manager.AddComponent<MM_manager>();
        Loading loading = manager.AddComponent<Loading>();
        LevelSelection levels = manager.AddComponent<LevelSelection>();
        menu.m_Canvas = canvas;
        // Only MainMenu starts active; the other panels stay hidden until a MoveIn activates them.
        GAui Panel(string name) => Add<GAui>(name, ui, name == "MainMenu");
        menu.MainMenu = Panel("MainMenu");
        menu.Store = Panel("Store");
        menu.Shop = Panel("Shop");
        menu.Quest = Panel("Quest");
        menu.LevelSelection = Panel("LevelSelection");
        menu.Score = Panel("Score");
        menu.Setting = Panel("Setting");
        menu.QuestMedal = Panel("QuestMedal");
        menu.ShopMedal = Panel("ShopMedal");
        menu.ShopCash = Panel("ShopCash");
        menu.Fire = Make("Fire", ui);
        menu.Exit_window = Make("Exit_window", ui, false);

        mm.OBLevelselection = levels;
        mm.TextTotalMedal = Add<Text>("TotalMedal", ui);
        mm.TextTotalDoller = Add<Text>("TotalDoller", ui);
        mm.TextTotalGrenade = Add<Text>("TotalGrenade", ui);
        mm.TextTotalArmor = Add<Text>("TotalArmor", ui);

        // The three tables are parallel and agree per index: index 2 holds "Mission 3", "Kill 15
        // zombies" and a kill total of 15.
        loading.info = manager.AddComponent<AllMissionInfo>();
        loading.info.MissionTask = Enumerable.Range(1, 12).Select(n => "Kill " + 5 * n + " zombies").ToArray();
        loading.info.MissionName = Enumerable.Range(1, 12).Select(n => "Mission " + n).ToArray();
        loading.info.TotalKillInMission = Table(12, i => 5 * (i + 1));

        Transform page = menu.LevelSelection.transform;
        levels.Text_levelno = new Text[6];
        levels.lock_ = new GameObject[6];
        levels.LoadingSlder = new Slider[6];
        // Six level slots under the LevelSelection panel; Text_levelno, lock_ and LoadingSlder are
        // parallel, slot i holding the children of "Level" + (i + 1), and each loading slider
        // starts hidden.
        for (int i = 0; i < 6; i++)
        {
            Transform slot = Make("Level" + (i + 1), page).transform;
            levels.Text_levelno[i] = Add<Text>("No", slot);
            levels.lock_[i] = Make("Lock", slot);
            levels.LoadingSlder[i] = Add<Slider>("Loading", slot, false);
        }
        levels.level_slider = Add<Slider>("Page", page);

        Transform shop = menu.Shop.transform;
        // Cars, car_name_sprite and the stat arrays all have three entries, indexed by car; car 0
        // costs 0, and the stat values, at most 90, fit the sliders' maximum of 100 set below.
        levels.Cars = new[] { Make("Car0", shop), Make("Car1", shop), Make("Car2", shop) };
        levels.car_name_sprite = Sprites("name", 3);
        levels.car_price_sprite = Sprites("price", 7);
        levels.car_name_img = Add<Image>("CarName", shop);
        levels.car_name_img.sprite = levels.car_name_sprite[0];
        levels.car_price_img = Add<Image>("CarPrice", shop);
        levels.car_price = new[] { 0, 500, 1000 };
        levels.power = new[] { 30, 60, 90 };
        levels.speed = new[] { 50, 70, 40 };
        levels.defence = new[] { 20, 40, 80 };
        levels.sliderPower = Add<Slider>("Power", shop);
        levels.sliderspeed = Add<Slider>("Speed", shop);
        levels.sliderdefence = Add<Slider>("Defence", shop);
        foreach (Slider stat in new[] { levels.sliderPower, levels.sliderspeed, levels.sliderdefence })
            stat.maxValue = 100;
        levels.btn_play_car = Add<Image>("Play", shop);
        levels.btn_play_car_img = Sprites("play", 2);
        levels.btn_buy_car = Add<Image>("Buy", shop);
        levels.btn_buy_car_img = Sprites("buy", 2);
        levels.locks = Make("Lock", shop, false);
        levels.Total_coins = Add<Text>("Coins", shop);
        // The sound toggle sits under the Setting panel, which starts inactive, so GameObject.Find
        // in the "toggle" command reaches it only while that panel is shown.
        levels.toggle_sound = Add<Toggle>("Sound", menu.Setting.transform);

        Quest quest = Add<Quest>("QuestList", ui);
        // Both tables have 100 entries in steps of ten: entries 0 to 9 give target 10 and medal 5,
        // so entry 25 gives 10 * 3 = 30 and 5 * 3 = 15.
        quest.Target = Table(100, c => 10 * (c / 10 + 1));
        quest.medal = Table(100, c => 5 * (c / 10 + 1));
        quest.TextTotalQuest = Add<Text>("TextTotalQuest", ui);
        // Ten rows named "quest1 (1)" to "quest1 (10)", each with the same child names; the Claim
        // child's two sliders get maxima 99 and 1000.
        for (int k = 1; k <= 10; k++)
        {
            Transform row = Make("quest1 (" + k + ")", quest.transform).transform;
            Add<Slider>("slider_percentage", row).maxValue = 100;
            Add<Text>("Txt_percent", row);
            Make("Completed", row);
            Make("GOOD", row);
            Add<Text>("Text_medal", row);
            Transform claim = Make("Claim", row).transform;
            Add<Slider>("No", claim).maxValue = 99;
            Add<Slider>("Price", claim).maxValue = 1000;
            Add<Text>("Task", row);
        }

        Ads(ui);

        Light light = Add<Light>("Light");
        light.intensity = 2;
        // flickering sits on the light, whose intensity starts at 2 and is printed by Show.
        light.gameObject.AddComponent<flickering>();
        Make("Rotor").AddComponent<RotateGameobject>();
        Make("Windmill").AddComponent<wind_rot>();
        GameObject zombie = Make("Zombie");
        zombie.AddComponent<Animator>();
        zombie.AddComponent<StartAnimaton>().AnimationNamme = "Walk";
        GameObject soldier = Make("Soldier");
        soldier.AddComponent<Animator>();
        StartAnimaiotn soldierAnimation = soldier.AddComponent<StartAnimaiotn>();
        soldierAnimation.anim_name = "Aim";
        soldierAnimation.Gun = Make("Gun", soldier.transform);
        GameObject prefab = Make("MenuPrefab");
        Make("Logo", prefab.transform);
        // KeepAsPrefab takes the prefab out of the scene roots, so Find, FindObjectsOfType and the
        // frame loop skip it and it never runs as part of the scene; MenuInstantiate only receives
        // it in its Menu field.
        SceneManager.KeepAsPrefab(prefab);
        Make("Spawner").AddComponent<MenuInstantiate>().Menu = prefab;
        Make("Sorter").AddComponent<SortedItems>();
    }

    static void Level()
    {
        // The player's object is a root named "FPS Player", the name that ExtraItemADs and
        // GP_manager.Timeover look it up by; renaming it breaks both.
        Transform ui = Add<Canvas>("Canvas").transform;
        FPSPlayer player = Add<FPSPlayer>("FPS Player");
        GameObject manager = Make("GP_Manager");
        GP_manager gp = manager.AddComponent<GP_manager>();
        // Explosion is an inactive root and GameOver an inactive child of the canvas; Timeover
        // moves and activates the first and activates the second.
        gp.Explosion = Make("Explosion", null, false);
        gp.GameOver = Make("GameOver", ui, false);
        // ZombieText and TargetTaskText below start hidden; LevelZombieInfo.startinfo and
        // GP_animation.TargetTaskTextShow fill and show them.
        manager.AddComponent<LevelZombieInfo>().ZombieText = Add<Text>("ZombieText", ui, false);
        manager.AddComponent<ExtraItemADs>();

        GameObject start = Make("StartLevel_info");
        start.AddComponent<GP_animation>().TargetTaskText = Add<Text>("TargetTaskText", ui, false);
        StartLevel_info info = start.AddComponent<StartLevel_info>();
        info.Level_One_info = Make("Level_One_info", ui, false);
        info.Level_One_info.AddComponent<Info>().InfoText = Add<Text>("InfoText", info.Level_One_info.transform);
        info.other_level_info = Make("other_level_info", ui, false);
        info.SkipButton = Make("SkipButton", ui, false);

        Target target = Add<Target>("Target");
        // Three target areas, each listing two enemies that are children of Target, named for area
        // 1 "Enemy 1a" and "Enemy 1b".
        target.GPTargetArea = Enumerable.Range(0, 3).Select(a => new Target.GP_TargetArea
        {
            Enemyies = new[] { Make("Enemy " + a + "a", target.transform), Make("Enemy " + a + "b", target.transform) }
        }).ToArray();

        GameObject bomber = Make("Bomber");
        // The player stays at the origin, so the bomber starts 40 units away and the mine below
        // 20; the "move" command changes either distance.
        bomber.transform.position = new Vector3(0, 0, 40);
        bomber.AddComponent<Animator>();
        Suicide suicide = bomber.AddComponent<Suicide>();
        suicide.Target = player.transform;
        // The bomber's exp_obj is the ExplosiveObject on the same object that Timeover moves and
        // activates.
        suicide.exp_obj = gp.Explosion.AddComponent<ExplosiveObject>();

        GameObject mine = Make("Mine");
        mine.transform.position = new Vector3(20, 0, 0);
        mine.AddComponent<Renderer>();
        mine.AddComponent<MineLight>();

        // The level reuses Ads and then sets the fields only the level needs: the two health
        // images, the game-over object and the manager object.
        Android_Unity_Ads ads = Ads(ui);
        ads.hp = Add<Image>("hp", ui);
        ads.hp1 = Add<Image>("hp1", ui);
        ads.GameOverObj = gp.GameOver;
        ads.GP_manager = manager;
        Add<Wachteep>("Wachteep", ui);
    }
}

public static class Program
{
    /// <summary>
    /// Register must come before the first load, since "load 0" looks the index up in the scene
    /// list; after that each line of standard input is one command until input ends.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        Run("load 0");
        string line;
        while ((line = Console.ReadLine()) != null)
            Run(line);
    }

    /// <summary>
    /// Invariant culture, so that "0.5" parses with a dot whatever the machine's locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>Carries out one command of the README's list.</summary>
    public static void Run(string line)
    {
        // Empty entries are dropped, so repeated spaces do not matter and a blank line does
        // nothing; rest joins the remaining words with single spaces for names that contain
        // spaces, such as "FPS Player".
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            // "click Type.Method [n]" looks the type up by name among the game's classes, takes
            // the first active component of that type and calls the public method with no
            // arguments or with the integer n, then runs a frame; with no such active component
            // the indexing throws.
            case "click":
                string[] target = words[1].Split('.');
                Type type = typeof(Quest).Assembly.GetType(target[0]);
                UnityEngine.Object component = UnityEngine.Object.FindObjectsOfType(type)[0];
                object[] args = words.Length > 2 ? new object[] { int.Parse(words[2]) } : null;
                type.GetMethod(target[1]).Invoke(component, args);
                Frame();
                break;
            case "key":
                // Press only queues the key, so the frame that follows is the one in which
                // GetKeyDown sees it.
                Input.Press(Enum.Parse<KeyCode>(words[1]));
                Frame();
                break;
            // Flips the toggle without running a frame.
            case "toggle":
                Toggle toggle = GameObject.Find(rest).GetComponent<Toggle>();
                toggle.isOn = !toggle.isOn;
                break;
            case "wait":
                // Seconds become frames of 0.1 s: "wait 1.5" runs 15 frames, while "wait 0.04"
                // rounds to none.
                for (int i = (int)Math.Round(Number(words[1]) * 10); i > 0; i--)
                    Frame();
                break;
            case "pref":
                // The last word is the value and the words before it form the key, so keys may
                // contain spaces; a value with a dot is stored as a float, any other as an int, so
                // "pref TotalMedal 50" stores the int 50.
                string key = string.Join(" ", words.Skip(1).SkipLast(1));
                if (words[^1].Contains('.')) PlayerPrefs.SetFloat(key, Number(words[^1]));
                else PlayerPrefs.SetInt(key, int.Parse(words[^1]));
                break;
            case "move":
                // The last three words are x, y and z and the words between name the object, as in
                // "move FPS Player 0 0 10"; only active objects are found.
                string[] at = words[^3..];
                GameObject.Find(string.Join(" ", words[1..^3])).transform.position = new Vector3(Number(at[0]), Number(at[1]), Number(at[2]));
                break;
            case "video":
                // num1 is set before both calls, and no frame runs after them, unlike click.
                Android_Unity_Ads.num1 = int.Parse(words[1]);
                Android_Unity_Ads.m_Android_Unity_Ads.ShiPinShow();
                Android_Unity_Ads.m_Android_Unity_Ads.VideoHandleAds("");
                break;
            case "load":
                // A whole number loads by build index, anything else by scene name; the frame
                // after it runs the new scene's Start methods.
                if (int.TryParse(rest, out int index)) SceneManager.LoadScene(index);
                else SceneManager.LoadScene(rest);
                Frame();
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// Each frame counts 0.1 s before Time.timeScale is applied, so ten frames make one second,
    /// which is what "wait" assumes.
    /// </summary>
    public static void Frame() => SceneManager.Frame(0.1f);

    static void Show()
    {
        // Visits the Transform of each active object, parents before children in scene order, and
        // builds its path from the parent names, as in Canvas/Shop/Coins.
        foreach (Transform t in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
        {
            string path = t.name;
            for (Transform p = t.parent; p != null; p = p.parent)
                path = p.name + "/" + path;
            List<string> parts = new List<string>();
            Text text = t.GetComponent<Text>();
            // Newlines are escaped so that every object stays on one output line.
            if (text) parts.Add("text \"" + text.text.Replace("\n", "\\n") + "\"");
            Slider slider = t.GetComponent<Slider>();
            if (slider) parts.Add("value " + slider.value);
            Image image = t.GetComponent<Image>();
            // With no sprite set, the name prints as empty.
            if (image) parts.Add("sprite " + image.sprite?.name + ", fill " + image.fillAmount);
            Toggle toggle = t.GetComponent<Toggle>();
            if (toggle) parts.Add("on " + toggle.isOn);
            Light light = t.GetComponent<Light>();
            if (light) parts.Add("intensity " + light.intensity);
            Animator animator = t.GetComponent<Animator>();
            if (animator) parts.Add("state " + animator.state + string.Concat(animator.layerWeights.Select(w => ", layer " + w.Key + " weight " + w.Value)));
            FPSPlayer player = t.GetComponent<FPSPlayer>();
            if (player) parts.Add("hit points " + player.hitPoints + ", ammo " + player.ammo);
            Console.WriteLine(path + (parts.Count > 0 ? ": " + string.Join(", ", parts) : ""));
        }
        Console.WriteLine("volume " + AudioListener.volume + ", time scale " + Time.timeScale);
    }
}
