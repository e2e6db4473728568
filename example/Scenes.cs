using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

// The game's three scenes, laid out in code as the Unity editor would hold them: the objects the
// scripts find by name or tag, the components they get, what their public fields refer to, the
// prefabs they instantiate, and blank placeholders for art and sound. The camera shows 15 x 10
// units of a 960 x 640 screen; the ground's top is at y = -3.
public static class Scenes
{
    public const string Intro = "intro";

    // Candy runs at the height of Gingy's body, above his feet.
    const float CandyY = -2.15f;

    static readonly Color[] LightShow = { new Color(1, 0.4f, 0.7f), new Color(0.4f, 0.8f, 1), new Color(1, 1, 0.3f) };

    public static void Register()
    {
        Screen.width = 960;
        Screen.height = 640;
        foreach (var (name, build) in new (string, Action)[] { (Intro, BuildIntro), ("mainmenuscene", BuildMenu), ("maingamescene", BuildGame) })
        {
            Host.RegisterScene(name, () =>
            {
                build();
                Console.WriteLine("scene loaded: " + name);
            });
        }
    }

    // A child is placed at that offset from its parent; z orders taps (smaller is nearer).
    static GameObject Make(string name, float x, float y, GameObject parent = null, string tag = "Untagged", float z = 0)
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.parent = parent?.transform;
        made.transform.position = (parent == null ? new Vector3(0, 0, 0) : parent.transform.position) + new Vector3(x, y, z);
        return made;
    }

    static GameObject Button(string name, float x, float y, float width, float height, GameObject parent = null, float z = 0)
    {
        var button = Make(name, x, y, parent, z: z);
        button.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
        return button;
    }

    static BoxCollider2D Trigger(GameObject owner, float width, float height, float up = 0)
    {
        var box = owner.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.offset = new Vector2(0, up);
        box.isTrigger = true;
        return box;
    }

    static ONorOFFSCRIPT Panel(GameObject panel)
    {
        var onOrOff = panel.AddComponent<ONorOFFSCRIPT>();
        onOrOff.selfbutton = panel;
        return onOrOff;
    }

    static GameObject Prefab(GameObject prefab)
    {
        Host.MakePrefab(prefab);
        return prefab;
    }

    static void Wire(object script, string field, object value)
    {
        script.GetType().GetField(field).SetValue(script, value);
    }

    static AudioClip Sound(string name) => new AudioClip { name = name };

    static GameObject MainCamera()
    {
        var camera = Make("Main Camera", 0, 0, tag: "MainCamera", z: -10);
        camera.AddComponent<Camera>();
        return camera;
    }

    static void BuildIntro()
    {
        MainCamera();
        var intro = Make("intro", 0, 0);
        intro.AddComponent<AudioSource>().clip = Sound("introsound");
        intro.AddComponent<timer>();
    }

    static void BuildMenu()
    {
        MainCamera().AddComponent<FONTSIZE>();
        var coins = Make("coins", -6, 4.5f);
        var coinText = coins.AddComponent<GUIText>();
        coinText.fontSize = 16;
        coinText.pixelOffset = new Vector2(10, -10);
        var gold = coins.AddComponent<GINGYGOLD>();
        gold.Gold = coinText;
        var high = Make("highscorepanel", 2.5f, 3.5f);
        high.AddComponent<MENUSCRIPT>().highScore2dtext = high.AddComponent<Text>();
        var highPanel = Panel(high);

        var main = Make("mainBGpic", 0, 0);
        var mainPanel = Panel(main);
        var store = Make("storepicbg", 0, 0);
        var storePanel = Panel(store);
        var storeButton = Button("store_button", -5.5f, 3, 2, 1, main).AddComponent<STORESCRIPT>();
        storeButton.highSSCRIPT = highPanel;
        storeButton.mainBGpic = mainPanel;
        storeButton.storepicbg = storePanel;
        Button("options_button", -5.5f, 1.5f, 2, 1, main).AddComponent<OPTIONSCRIPT>().highSSCRIPT = highPanel;
        Button("char_select_button", -5.5f, 0, 2, 1, main).AddComponent<CHARSELECTBSCRIPT>().highSSCRIPT = highPanel;
        var quit = Button("quitbuttonpic", -5.5f, -1.5f, 2, 1, main);
        quit.AddComponent<AudioSource>();
        quit.AddComponent<QUIT>();
        var play = Button("restartbuttonpic", 0, -4, 2, 1, main);
        play.AddComponent<AudioSource>();
        play.AddComponent<RESTART>();

        var back = Button("backarrowbutton", -6, 4.3f, 1.5f, 0.8f, store).AddComponent<BACKBUTTONSCRIPT>();
        back.highSSCRIPT = highPanel;
        back.mainBGpic = mainPanel;
        back.storepicbg = storePanel;
        var characters = Button("characterspic", -3, 2.5f, 1.8f, 1.8f, store).AddComponent<CHARSTORESCRIPT>();
        characters.storepicbg = storePanel;
        characters.buyChaR = BuyPage<BUYCHARSCRIPT, YESBUTTON1, NOBUTTON1>("buycharacterspic", storePanel, gold, out _);
        var levels = Button("levelspic", -1, 2.5f, 1.8f, 1.8f, store).AddComponent<LEVELSTORESCRIPT>();
        levels.storepicbg = storePanel;
        levels.buyLeveLs = BuyPage<BUYLEVELSCRIPT, YESBUTTON2, NOBUTTON2>("buylevelspic", storePanel, gold, out var buyLevels);
        var powerUps = Button("powerupspic", 1, 2.5f, 1.8f, 1.8f, store).AddComponent<POWERUPSTORESCRIPT>();
        powerUps.storepicbg = storePanel;
        powerUps.buyPowerUps = BuyPage<BUYPOWERUPSCRIPT, YESBUTTON3, NOBUTTON3>("buypowerupspic", storePanel, gold, out _);
        var miniGames = Button("minigamespic", 3, 2.5f, 1.8f, 1.8f, store).AddComponent<MINIGAMESTORESCRIPT>();
        miniGames.storepicbg = storePanel;
        miniGames.buyMiniGames = BuyPage<BUYMINIGAMESCRIPT, YESBUTTON4, NOBUTTON4>("buyminigamespic", storePanel, gold, out _);
        store.SetActive(false);

        // A bought level gets a button that switches it on and off, lit by a green box.
        var levelPage = buyLevels.gameObject;
        var toggles = levelPage.AddComponent<GREENBOXSCRIPT>();
        for (int i = 1; i <= 4; i++)
        {
            var toggle = Button("Enable_object_button" + i, 2 * i - 5, -1.8f, 1.8f, 0.6f, levelPage);
            var green = Make("greenbox" + i, 2 * i - 5, -1.8f, levelPage);
            Wire(buyLevels, "enablegreenbox" + i, Panel(toggle));
            Wire(toggles, "greENbox" + i, Panel(green));
            toggle.SetActive(false);
            green.SetActive(false);
        }

        var picker = Button("charecter_changer", 2.5f, -1.5f, 8, 2, z: 1).AddComponent<CHANGECHARACTER>();
        picker.minSwipeDistX = 50;
        picker.idlegingy = Idle("gingyidle1");
        picker.idlesquirrel = Idle("squirrelidle1");
        picker.idlekitty = Idle("kittyidle1");
        picker.idlebunny = Idle("bunnyidle1");
        picker.idlemonkey = Idle("monkeyidle1");
        Make("squirrellock", 0.5f, -1.5f).AddComponent<LOCKSSCRIPT>();
        Make("kittylock", 1.5f, -1.5f).AddComponent<LOCKKSCRIPT>();
        Make("bunnylock", 3.5f, -1.5f).AddComponent<LOCKBSCRIPT>();
        Make("monkeylock", 4.5f, -1.5f).AddComponent<LOCKMSCRIPT>();
    }

    static GameObject Idle(string name)
    {
        var idle = Make(name, 2.5f, -1.5f);
        idle.AddComponent<SpriteRenderer>();
        idle.AddComponent<DESTROYCHARSELECT>();
        return Prefab(idle);
    }

    // A buy page, live only while open, with its own yes/no dialog; the four pages differ only in
    // their scripts.
    static ONorOFFSCRIPT BuyPage<TBuy, TYes, TNo>(string name, ONorOFFSCRIPT storePanel, GINGYGOLD gold, out TBuy buy)
        where TBuy : MonoBehaviour, new() where TYes : MonoBehaviour, new() where TNo : MonoBehaviour, new()
    {
        var page = Make(name, 0, 0);
        var dialog = Make("yesornopic", 0, -3, page, z: -1);
        var dialogPanel = Panel(dialog);
        buy = page.AddComponent<TBuy>();
        Wire(buy, "yesornopic", dialogPanel);
        Wire(buy, "gingycoinscript", gold);
        for (int i = 1; i <= 4; i++)
        {
            Wire(buy, "boxCol" + i, Button("artbox" + i, 2 * i - 5, 0, 1.8f, 1.8f, page).GetComponent<BoxCollider>());
            Wire(buy, "unlockpic" + i, Make("unlockpic" + i, 2 * i - 5, 0, page));
            Make("gingycoin" + i, 2 * i - 5, -1.2f, page);
        }
        foreach (var answer in new MonoBehaviour[] { Button("yepbox", -1.5f, 0, 2, 1, dialog).AddComponent<TYes>(), Button("Nobox", 1.5f, 0, 2, 1, dialog).AddComponent<TNo>() })
        {
            foreach (var field in answer.GetType().GetFields())
            {
                if (field.FieldType == typeof(TBuy) || field.FieldType == typeof(ONorOFFSCRIPT))
                {
                    field.SetValue(answer, field.FieldType == typeof(TBuy) ? buy : dialogPanel);
                }
            }
        }
        var pagePanel = Panel(page);
        var back = Button("backbutton2", 6, 4.3f, 1.5f, 0.8f, page).AddComponent<BACKBUTTON2>();
        back.buyChaR = pagePanel;
        back.storepicbg = storePanel;
        dialog.SetActive(false);
        page.SetActive(false);
        return pagePanel;
    }

    static void BuildGame()
    {
        MainCamera();
        var startup = Make("startup", 0, 0).AddComponent<STARTUPSCRIPT>();
        startup.GiNgYworlD = World("gingyworld");
        startup.JunglE = World("jungle");
        startup.HighwaY = World("highway");
        startup.DeadcitY = World("deadcity");
        startup.AlienplaneT = World("alienplanet");

        var gingy = Make("Gingy_charactor", -1.57f, -2.85f, tag: "Player");
        gingy.AddComponent<SpriteRenderer>();
        gingy.AddComponent<Animator>();
        gingy.AddComponent<AudioSource>();
        gingy.AddComponent<Rigidbody2D>().mass = 3;
        var g = gingy.AddComponent<CHARACTORGINGY>();
        g.gingy = gingy.transform;
        // He stands on his feet; candy hits his body and head, which the power-ups switch off.
        g.circleCol = gingy.AddComponent<CircleCollider2D>();
        g.circleCol.radius = 0.15f;
        g.boxCol = Trigger(gingy, 0.8f, 1, 0.85f);
        g.boxCol2 = Trigger(gingy, 0.6f, 0.5f, 1.6f);
        g.jumpsound = Sound("jump");
        g.jumpyell = Sound("jumpyell");
        g.truckjumpsound = Sound("truckjump");

        Func<string, GameObject> enemy = name =>
        {
            var made = Make(name, 0, 0, tag: "CANDY");
            made.AddComponent<SpriteRenderer>();
            Trigger(made, 0.6f, 0.6f);
            made.AddComponent<CANDYSPEED>();
            made.AddComponent<fadetogrey>();
            made.AddComponent<DESTROYURSELF>().destroytime = 8;
            Wire(g, name, made.GetComponent<CANDYSPEED>());
            return Prefab(made);
        };
        string[] fades = { "cc1", "cc2", "hcandy1", "hcandy2", "loli1", "loli2", "mint1", "mint2", "suck1", "suck2" };
        var candies = new[] { "ccane1", "ccane2", "hardc1", "hardc2", "lolip1", "lolip2", "reDmint1", "greEnmint2", "suCka1", "suCka2" }.Select(enemy).ToArray();
        for (int i = 0; i < candies.Length; i++)
        {
            Wire(g, fades[i], candies[i].GetComponent<fadetogrey>());
        }
        var others = new[] { "car", "man", "dog", "trash", "hydrant" }.ToDictionary(n => n, enemy);
        Func<GameObject> spawner = () =>
        {
            var made = Make("candyspawner", 10, CandyY, tag: "spawnarea");
            var spawn = made.AddComponent<ENEMYCANDY>();
            spawn.spawnarea = made.transform;
            spawn.cAndyenemies = candies;
            spawn.jungleenemies = new[] { others["dog"] };
            spawn.highwayenemies = new[] { others["car"], others["hydrant"] };
            spawn.deadcityenemies = new[] { others["trash"] };
            spawn.alienenemies = new[] { others["man"] };
            return made;
        };
        Func<GameObject> creator = () =>
        {
            var made = Make("candycreator", -9, CandyY, tag: "createcandy");
            Trigger(made, 1, 4);
            made.AddComponent<SPAWNCANDY>();
            return made;
        };
        spawner();
        creator();
        g.candyspawner = Prefab(spawner());
        g.candycreator = Prefab(creator());

        var score = Make("score", 5, 4.5f);
        var scoreText = score.AddComponent<Text>();
        scoreText.text = "Score: 0";
        score.AddComponent<GUIText>();
        score.AddComponent<AudioSource>();
        g.mainGamescript = score.AddComponent<MAINGAMESCRIPT>();
        g.mainGamescript.score2dtext = scoreText;
        g.mainGamescript.explode = Sound("explode");
        g.Colorscorescript = score.AddComponent<COLORSCORE>();
        g.scorepref = score;
        var marker = Make("point_marker", -5, CandyY);
        Trigger(marker, 0.5f, 4);
        marker.AddComponent<POINTS>().maingamescript = g.mainGamescript;
        Trigger(Make("destroyzone", -11, CandyY), 1, 4).gameObject.AddComponent<DESTROYZONE>();

        var high = Make("highscore", 0, 2);
        high.AddComponent<MENUSCRIPT>().highScore2dtext = high.AddComponent<Text>();
        g.Highssscore = Panel(high);
        high.SetActive(false);
        var menu = Make("ExiTmenu", 0, 0);
        var restart = Button("restartbuttonpic", -2, 0, 2.5f, 1, menu, -2);
        restart.AddComponent<AudioSource>();
        restart.AddComponent<RESTART>();
        var toMenu = Button("menubuttonpic", 2, 0, 2.5f, 1, menu, -2);
        toMenu.AddComponent<AudioSource>();
        toMenu.AddComponent<MENUBUTTON>();
        g.ExiTmenu = Prefab(menu);
        var dialog = Make("yesornopic", 0, 0);
        g.YEPorNOPE = Panel(dialog);
        dialog.SetActive(false);

        var lightning = Make("lightning", 0.47f, 2.74f);
        lightning.AddComponent<Animator>();
        lightning.AddComponent<SpriteRenderer>();
        g.stormscript = lightning.AddComponent<lighningscript>();
        var weather = Make("weather", 0, 0);
        weather.AddComponent<Animator>();
        g.weather = weather.AddComponent<WEATHER>();
        g.lightningbolts = Make("lightningbolts", 0, 0);
        Make("chartboost", 0, 0).AddComponent<obveviaschartboost>();

        Button("tapper", 0, 0, 15, 10, z: 1);
        var hit = Button("hitbuttton", 5.5f, -4, 1.5f, 1, z: -1);
        hit.AddComponent<SpriteRenderer>();
        g.hittTbutTon = hit.AddComponent<ATTACKBUTTON>();
        g.hittTbutTon.Gingyscript = g;
        g.hittTbutTon.selfbutton = g.HITbutton = hit;
        hit.SetActive(false);
        var fire = Button("firebutton", 3.5f, -4, 1.5f, 1, z: -1);
        fire.AddComponent<SpriteRenderer>();
        g.FireEbutTon = fire.AddComponent<FIREBUTTONSCRIPT>();
        g.FireEbutTon.selfbutton = fire;
        g.FireEbutTon.launcherpos = Make("launcherpos", 0.6f, 0.6f, gingy).transform;
        g.FireEbutTon.rockeTLuncher = Launcher();
        fire.SetActive(false);

        var powerUps = Make("powerups", 0, 0).AddComponent<POWERBSCRIPT>();
        powerUps.PoWer1 = Icon<INVINCBUTTONSCRIPT>("invincibilitypic", -6.5f);
        powerUps.PoWer2 = Icon<TRUCKBUTTONSCRIPT>("truckpicbutton", -5.3f);
        powerUps.PoWer3 = Icon<WEAPONBUTTON>("rocketlauncherpic", -4.1f);
        powerUps.PoWer4 = Icon<HEALTHBUTTONSCRIPT>("healthicon", -2.9f);
        g.MonsERtruCK = Truck();
        g.invincableOrB = Effect("orb", 20);
        var bar = Make("healthbar", -5, 3.5f, tag: "HBar");
        bar.AddComponent<Animator>();
        bar.AddComponent<HEALTHADJUST>();
        g.healthBprefab = Prefab(bar);
        var shield = Make("healthcolider", 0, 0);
        Trigger(shield, 0.8f, 1, 0.85f);
        shield.AddComponent<HEALTHCOLIDERSCRIPT>();
        g.healthcolider = Prefab(shield);

        g.Gumdroppos = Make("gumdroppos", 0.6f, 0.9f, gingy).transform;
        g.Gumdropobj = Gumdrop();
        g.BOSSpos = Make("bosspos", 4.5f, -1.5f).transform;
        g.BOSSPrefabs = new[] { Boss() };
    }

    // A world: the ground Gingy runs on and the scrolling backgrounds, two tiles of each.
    static GameObject World(string name)
    {
        var world = Make(name, 0, 0);
        var ground = Make("ground", 0, -4, world, "ground");
        ground.AddComponent<BoxCollider2D>().size = new Vector2(40, 2);
        Trigger(ground, 40, 2);
        foreach (var (part, y) in new[] { ("Ground", -4f), ("Grass", -3f), ("Mountain", 0f), ("Cloud", 3.5f) })
        {
            var whole = Make("whole" + part.ToLower(), 0, y, world, "whole" + part.ToLower());
            whole.AddComponent<Animator>();
            whole.AddComponent<movingground>();
            var second = Make(part + "2", 20, 0, whole, part + "2");
            second.AddComponent<SpriteRenderer>();
            second.AddComponent<copyobjectcolor>().colors = LightShow;
            var first = Make(part + "1", 0, 0, whole, part + "1");
            first.AddComponent<SpriteRenderer>();
            var shown = first.AddComponent<objectcolor>();
            shown.colors = LightShow;
            shown.mainobj = second.GetComponent<copyobjectcolor>();
        }
        return Prefab(world);
    }

    static GameObject Icon<T>(string name, float x) where T : MonoBehaviour, new()
    {
        var icon = Button(name, x, 4.3f, 1, 1, z: -1);
        icon.AddComponent<SpriteRenderer>();
        Wire(icon.AddComponent<T>(), "selfbutton", icon);
        return Prefab(icon);
    }

    static GameObject Effect(string name, float seconds)
    {
        var effect = Make(name, 0, 0);
        effect.AddComponent<SpriteRenderer>();
        effect.AddComponent<DESTROYURSELF>().destroytime = seconds;
        return Prefab(effect);
    }

    static GameObject Truck()
    {
        var truck = Make("Truck", 0, 0);
        truck.AddComponent<Animator>();
        truck.AddComponent<AudioSource>();
        Trigger(truck, 1.6f, 1.2f, 0.45f);
        var script = truck.AddComponent<MONSTERTRUCKSCRIPT>();
        script.truckpos = Make("truckpos", 0, 0.5f, truck).transform;
        script.bigboom = Effect("bigboom", 1);
        return Prefab(truck);
    }

    static GameObject Launcher()
    {
        var rocket = Make("rocket", 0, 0, tag: "bombs");
        rocket.AddComponent<Animator>();
        var bullet = rocket.AddComponent<ROCKETBULLET>();
        bullet.SELF = rocket;
        bullet.speed2 = 10;
        rocket.AddComponent<ROCKETBOMBSCRIPT>().boxCol1 = Trigger(rocket, 0.5f, 0.2f);
        var launcher = Make("rocketlauncher", 0, 0);
        var fired = launcher.AddComponent<ROCKETFIRED>();
        fired.rockeTbulleT = Prefab(rocket);
        fired.rocketpos = launcher.transform;
        return Prefab(launcher);
    }

    // Thrown in an arc: the rising gravity of GINGYBOMBSCRIPT starts from this scale.
    static Rigidbody2D Gumdrop()
    {
        var drop = Make("gumdrop", 0, 0, tag: "bombs");
        var body = drop.AddComponent<Rigidbody2D>();
        body.gravityScale = 20;
        drop.AddComponent<Animator>();
        var bomb = drop.AddComponent<GINGYBOMBSCRIPT>();
        bomb.gumdrops = drop;
        bomb.thespeed = 0.25f;
        bomb.boxCol1 = Trigger(drop, 0.4f, 0.4f);
        Prefab(drop);
        return body;
    }

    static GameObject Boss()
    {
        var boss = Make("Boss1", 4.5f, -1.5f, tag: "dangerous");
        boss.AddComponent<Animator>();
        Trigger(boss, 2.5f, 3);
        var script = boss.AddComponent<BOSS1>();
        script.bossself = boss;
        script.Eballpos = Make("ballpos", -1.5f, 1, boss).transform;
        script.Eburstpos = Make("burstpos", -1.5f, 0, boss).transform;
        script.Eballobj = Ball("B1Energy_ball");
        script.Eburstobj = Ball("b1Burst");
        var coin = Make("coin", 4.5f, 0);
        coin.AddComponent<SpriteRenderer>();
        coin.AddComponent<GETCOINSCRIPT>();
        script.GetginGYCOIN = Prefab(coin);
        Func<string, BOSS1limbs> limb = name =>
        {
            var made = Make(name, 0, 0, boss);
            made.AddComponent<Animator>();
            var moves = made.AddComponent<BOSS1limbs>();
            moves.boss1script = script;
            return moves;
        };
        script.limb1 = limb("head");
        script.limb2 = limb("wing");
        script.limb3 = limb("leftarm");
        script.limb4 = limb("rightarm");
        return Prefab(boss);
    }

    // Dropped by the boss, it rolls along the ground at the height of Gingy's feet.
    static Rigidbody2D Ball(string name)
    {
        var ball = Make(name, 0, 0, tag: "dangerous");
        var body = ball.AddComponent<Rigidbody2D>();
        body.isKinematic = true;
        Trigger(ball, 0.3f, 0.3f);
        ball.AddComponent<B1EBALL>().SELF = ball;
        Prefab(ball);
        return body;
    }
}
