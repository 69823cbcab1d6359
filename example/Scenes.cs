// The scenes, built as the editor's scenes would hold them: each object, its components and the
// fields that the Inspector sets. Art is a placeholder: Sprites that carry only a name.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each public method is a build action in the host's build list (Title at index 0, then Intro,
/// Ending, Level). Host.Build runs it with building set, so no Awake or OnEnable runs until every
/// object exists and every field below is assigned.
/// </summary>
public static class Scenes
{
    public static void Title()
    {
        var canvas = Make("Canvas");
        var title = Make("Title", canvas);
        // Credits, Tutorial and Dialogue start inactive. Program's click and show skip them and
        // their buttons until SetActive(true) is called on them.
        var credits = Make("Credits", canvas, false);
        var tutorial = Make("Tutorial", canvas, false);
        var dialogue = Make("Dialogue", canvas, false);

        var loader = canvas.AddComponent<Titlescreen>();
        var titleScreen = canvas.AddComponent<TitleScreen>();
        titleScreen.dialogueScreen = dialogue;
        titleScreen.titleScreen = title;
        var titleButton = canvas.AddComponent<TitleButton>();
        titleButton.dialogueScreen = dialogue;
        titleButton.titleScreen = title;
        var creditsScript = canvas.AddComponent<CreditsScript>();
        creditsScript.Credits = credits;
        creditsScript.Title = title;
        var tutorialScreen = canvas.AddComponent<TutorialScreen>();
        tutorialScreen.Title = title;
        tutorialScreen.Tutorial = tutorial;

        // Two buttons are named Play, and both call loader.LoadGame. Program.Click takes the first
        // active match in creation order, which is this one whenever Title is active.
        MakeButton("Play", title, loader.LoadGame);
        MakeButton("Start", title, titleScreen.StartGame);
        MakeButton("Credits", title, creditsScript.ShowCredits);
        MakeButton("Tutorial", title, tutorialScreen.StartTutorial);
        MakeButton("Back", credits, creditsScript.ReturntoTitle);

        var writer = MakeText("TutorialText", tutorial).gameObject.AddComponent<TypeWriterEffect>();
        writer.fullText = "Move with the arrows or WASD. Interact to pick up valves, pipes and switches.";
        writer.nextButton = MakeButton("Play", tutorial, loader.LoadGame);

        var manager = dialogue.AddComponent<DialogManager>();
        var talker = Make("Talker", dialogue);
        talker.AddComponent<DialogTrigger>().dialog = Lines("KING PATTY", "Dialog", 3);
        var converse = talker.AddComponent<NewBehaviourScript>();
        // MakeButton binds converse.StartConverse as the listener before the button is stored back
        // on converse, so the script and its button refer to each other.
        converse.StartButton = MakeButton("Talk", dialogue, converse.StartConverse);
        converse.continueButton = MakeButton("Next", dialogue, manager.DisplayNextSentence);
    }

    public static void Intro()
    {
        var canvas = Make("Canvas");
        // The manager lives on its own child of the canvas. Cutscene's out parameters write the
        // shared layout straight into the manager's fields.
        var manager = Make("IntroDialogManager", canvas).AddComponent<IntroDialogManager>();
        manager.pattygoniaSong = Make("PattygoniaSong", canvas, false);
        var starter = Cutscene(canvas, out manager.dialogBG, out manager.actionBG, out manager.nameText, out manager.convoContent);
        starter.AddComponent<IntroDialogTrigger>().dialog = Lines("ROLIN", "Intro", 18);
        var converse = starter.AddComponent<IntroStartConvo>();
        converse.StartButton = MakeButton("Start", canvas, converse.StartConverse);
        // One Continue button is both the starter's continueButton and the manager's nextButton.
        converse.continueButton = manager.nextButton = MakeButton("Continue", canvas, manager.DisplayNextSentence);
    }

    public static void Ending()
    {
        var canvas = Make("Canvas");
        var manager = Make("EndingDialogManager", canvas).AddComponent<EndingDialogManager>();
        var starter = Cutscene(canvas, out manager.dialogBG, out manager.actionBG, out manager.nameText, out manager.convoContent);
        starter.AddComponent<EndingDialogTrigger>().dialog = Lines("ROLIN", "Ending", 12);
        var converse = starter.AddComponent<EndingStartConvo>();
        converse.StartButton = MakeButton("Start", canvas, converse.StartConverse);
        converse.continueButton = MakeButton("Continue", canvas, manager.DisplayNextSentence);
    }

    /// <summary>
    /// The player starts at the origin. The enemy patrols a loop from x -2 to 2 and y 3 to 6 above
    /// it; the objective items stand in a row at y -3 from x 0 to 20, two apart (valves, pipes, then
    /// switches); the rooms lie to the left, each with its Off marker nearer the start than its On
    /// marker (blue at -2 and -4, red -6 and -8, green -10 and -12, black -14 and -16); the text
    /// zone is at x 4.
    /// </summary>
    public static void Level()
    {
        var gm = Make("GM");
        // The GM tag is what GameObject.FindGameObjectWithTag matches on. lastCheckPointPos starts
        // at the origin, where the player is made.
        gm.tag = "GM";
        gm.AddComponent<GameMaster>().lastCheckPointPos = Vector2.zero;

        var hud = Make("HUD");
        var hearts = Make("Hearts", hud);
        var objectives = Make("Objectives", hud);
        // GameOver starts inactive, so Restart and Title cannot be clicked until it is activated.
        var gameOver = Make("GameOver", hud, false);
        var gameOverManager = gameOver.AddComponent<GameOverManager>();
        MakeButton("Restart", gameOver, gameOverManager.RestartLevel);
        MakeButton("Title", gameOver, gameOverManager.goToTitleScreen);

        var manager = Make("GameManager").AddComponent<GameManager>();
        manager.gameOverUI = gameOver;
        manager.heartsUI = hearts;
        manager.objectivesUI = objectives;
        // The starting counts match the items made below: four valves, four pipes and three
        // switches.
        manager.valveTextUI = MakeText("ValveText", objectives, "0/4");
        manager.pipeTextUI = MakeText("PipeText", objectives, "0/4");
        manager.switchTextUI = MakeText("SwitchText", objectives, "0/3");

        var player = Make("Player");
        player.tag = "Player";
        // The renderer and frontFacing share one Sprite instance, so Show prints sprite front
        // until the renderer's sprite is changed.
        var front = new Sprite { name = "front" };
        player.AddComponent<SpriteRenderer>().sprite = front;
        // Host.Frame moves the player by velocity times 0.02 each frame, so a velocity of (5, 0)
        // gives 0.1 units a frame.
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        var movement = player.AddComponent<PlayerMovement>();
        movement.frontFacing = front;
        movement.leftFacing = new Sprite { name = "left" };
        movement.backFacing = new Sprite { name = "back" };
        player.AddComponent<PlayerPos>().player = player;
        player.AddComponent<Health>().heartSprites = new[] { Make("Heart1", hearts), Make("Heart2", hearts), Make("Heart3", hearts) };

        var camera = Make("Camera", z: -10).AddComponent<CameraGrid>();
        camera.target = player.transform;
        camera.size = new Vector2(4, 4);
        camera.speed = 0.5f;

        var enemy = Make("Enemy", x: 2, y: 4.5f);
        enemy.tag = "PlayerKiller";
        enemy.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "enemy" };
        enemy.AddComponent<Collider2D>();
        var patrol = enemy.AddComponent<EnemyMainController>();
        patrol.goUp = enemy.AddComponent<EnemyController_Up>();
        patrol.goLeft = enemy.AddComponent<EnemyController_Left>();
        patrol.goDown = enemy.AddComponent<EnemyController_Down>();
        patrol.goRight = enemy.AddComponent<EnemyController_Right>();
        // Only EnemyController_Up is left enabled, so it alone of the four gets Update in the
        // first frame.
        patrol.goLeft.enabled = patrol.goDown.enabled = patrol.goRight.enabled = false;
        enemy.AddComponent<Combat>();
        // Each marker stands just past a corner of the loop, where the enemy turns on entering it.
        patrol.leftTurn = Marker("LeftTurn", "leftturn", 2, 7);
        // The markers and the enemy's collider are both 1 x 1, so they touch once their centres
        // are under 1 apart on both axes. Rising from (2, 4.5), the enemy meets LeftTurn at (2, 7)
        // once its y passes 6.
        patrol.downTurn = Marker("DownTurn", "downturn", -3, 6);
        patrol.rightTurn = Marker("RightTurn", "rightturn", -2, 2);
        patrol.upTurn = Marker("UpTurn", "upturn", 3, 3);

        // For i 0 to 3 the loop makes Valve1 to Valve4 at x 0 to 6. For i 4 to 7 it makes Pipe1 to
        // Pipe4 at x 8 to 14, numbered i - 3. For i 8 to 10 it makes Switch1 to Switch3 at x 16 to
        // 20, numbered i - 7.
        for (int i = 0; i < 11; i++)
        {
            var type = i < 4 ? GameManager.ObjectiveItemType.Valve : i < 8 ? GameManager.ObjectiveItemType.Pipe : GameManager.ObjectiveItemType.Switch;
            var item = Make(type.ToString() + (i < 4 ? i + 1 : i < 8 ? i - 3 : i - 7), x: 2 * i, y: -3);
            item.AddComponent<SpriteRenderer>().sprite = new Sprite { name = type.ToString().ToLower() };
            item.AddComponent<Collider2D>();
            item.AddComponent<Item>().itemType = type;
        }

        // MusicTriggerer sits on the player, so its trigger messages come from the player's own
        // collider. Walking left from the origin, the player first overlaps BlueRoomOff once x
        // drops below -1, then BlueRoomOn once it drops below -3.
        var music = player.AddComponent<MusicTriggerer>();
        music.BlueAudioOff = Marker("BlueRoomOff", "BlueRoomOff", -2, 0);
        music.BlueAudioOn = Marker("BlueRoomOn", "BlueRoomOn", -4, 0);
        music.RedAudioOff = Marker("RedRoomOff", "RedRoomOff", -6, 0);
        music.RedAudioOn = Marker("RedRoomOn", "RedRoomOn", -8, 0);
        music.GreenAudioOff = Marker("GreenRoomOff", "GreenRoomOff", -10, 0);
        music.GreenAudioOn = Marker("GreenRoomOn", "GreenRoomOn", -12, 0);
        music.BlackAudioOff = Marker("BlackRoomOff", "BlackRoomOff", -14, 0);
        music.BlackAudioOn = Marker("BlackRoomOn", "BlackRoomOn", -16, 0);
        music.blueAudio = Make("BlueAudio");
        music.redAudio = Make("RedAudio");
        music.greenAudio = Make("GreenAudio");
        music.blackAudio = Make("BlackAudio");
        music.lightBlinker = Make("LightBlinker", active: false);

        // This script also sits on the player. The TextZone marker at x 4 is overlapped once the
        // player's x passes 3.
        var zoneText = player.AddComponent<TextDisplayerTrigger>();
        zoneText.interactionObject = Marker("TextZone", "TextDisplayer", 4, 0);
        zoneText.didTheThingText = MakeText("ZoneText", hud, "You did the thing!");
    }

    /// <summary>
    /// Parent, position and active state are set in that order. Position is world-space and not
    /// relative to the parent, and the refresh from SetActive waits while a scene is being built.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform);
        g.transform.position = new Vector3(x, y, z);
        g.SetActive(active);
        return g;
    }

    static Button MakeButton(string name, GameObject parent, UnityAction onClick)
    {
        var button = Make(name, parent).AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    static Text MakeText(string name, GameObject parent, string text = "")
    {
        var label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A tagged trigger box, 1 x 1, at (x, y).</summary>
    static GameObject Marker(string name, string tag, float x, float y)
    {
        // A marker has no behaviours. Trigger messages go to both sides of an overlap, so only the
        // other object's scripts react.
        var marker = Make(name, x: x, y: y);
        marker.tag = tag;
        marker.AddComponent<Collider2D>();
        return marker;
    }

    /// <summary>The layout that both cutscenes share; gives the object that starts the conversation.</summary>
    static GameObject Cutscene(GameObject canvas, out GameObject dialogBG, out GameObject actionBG, out Text nameText, out Text convoContent)
    {
        dialogBG = Make("DialogBG", canvas);
        actionBG = Make("ActionBG", canvas, false);
        nameText = MakeText("NameText", canvas);
        convoContent = MakeText("ConvoContent", canvas);
        return Make("ConvoStarter", canvas);
    }

    static Dialog Lines(string name, string prefix, int count) => new Dialog
    {
        name = name,
        sentences = Enumerable.Range(1, count).Select(i => prefix + " line " + i).ToArray()
    };
}
