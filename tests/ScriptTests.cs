/*
 * Tests the game's scripts by building small scenes from bare objects, running them through
 * Engine.Step at 0.1 s a frame and checking what the scripts leave behind: positions, animator
 * bools, which objects are active, static counters and the active scene index. The constructor
 * resets the engine and the static fields of the game scripts that the tests read, because those
 * statics outlive a test; for the same reason the assembly attribute turns off parallel runs.
 * Helpers build the common pieces, such as a trigger player, buttons, clues, computers and a
 * countdown.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What each script does, run frame by frame as the engine stand-in runs a scene.
public class ScriptTests
{
    public ScriptTests()
    {
        Engine.Reset();
        // TimerGlobal keeps a private static flag named created; it is cleared through reflection
        // along with the public statics below, so that no test starts with what an earlier one
        // left.
        typeof(TimerGlobal).GetField("created", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        TimerGlobal.timeLeft = 900f;
        TimerGlobal.LevelNB = 0;
        TimerGlobal.GameFinished = TimerGlobal.TimerFinish = false;
        GameManager.SpeedDelay = 1f;
        GameManager.Niveau1Win = false;
        InventaireIndice.NBIndiceRed = InventaireIndice.NBIndiceYellow = InventaireIndice.NBIndiceBlue = InventaireIndice.AllIndice = 0;
        InventaireIndice.IndiceN1 = InventaireIndice.IndiceN2 = InventaireIndice.IndiceN3 = false;
        InventaireIndice.IndiceN4 = InventaireIndice.IndiceN5 = InventaireIndice.IndiceN6 = false;
    }

    static int Scene => SceneManager.GetActiveScene().buildIndex;

    static void Step(int frames = 1)
    {
        for (int i = 0; i < frames; i++) Engine.Step(0.1f);
    }

    /// <summary>
    /// The key is down on the first frame and up on the second, since Engine.Step clears the down
    /// and up sets at its end; each press costs two frames, which the timings below count.
    /// </summary>
    static void Press(KeyCode key)
    {
        Input.PressKey(key);
        Step();
        Input.ReleaseKey(key);
        Step();
    }

    /// <summary>
    /// A 1 by 1 box at (x, y). The engine reports contacts only for pairs where at least one box is
    /// a trigger, so this flag or the other box's must be set.
    /// </summary>
    static GameObject Box(string tag, float x = 0f, float y = 0f, bool trigger = false)
    {
        var box = new GameObject(tag) { tag = tag };
        box.transform.position = new Vector3(x, y, 0f);
        box.AddComponent<BoxCollider2D>().isTrigger = trigger;
        return box;
    }

    static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>
    /// A trigger box at x = 5 by default: 5 units from objects at the origin, while two 1 by 1
    /// boxes overlap only when their centres are less than 1 apart.
    /// </summary>
    static PlayerControl Player(float x = 5f)
    {
        var player = Box("Player", x, 0f, true);
        player.AddComponent<Rigidbody2D>();
        var control = player.AddComponent<PlayerControl>();
        control.AnimatorPlayer = player.AddComponent<Animator>();
        control.GroundChecker = player.AddComponent<Jump>();
        return control;
    }

    static void MoveTo(Transform mover, Component target) => mover.position = target.transform.position;

    [Fact]
    public void WalkMovesAtSpeedAndFacesTheWay()
    {
        var player = Player();
        Input.PressKey(KeyCode.D);
        Step(10);
        // Ten frames of D, one second, take x from 5 to 8: 3 units a second.
        Assert.Equal(8f, player.transform.position.x, 3);
        Assert.True(player.AnimatorPlayer.GetBool("IsWalking"));
        Input.ReleaseKey(KeyCode.D);
        Input.PressKey(KeyCode.A);
        Step(5);
        // Five frames of A take x back from 8 to 6.5 at the same speed, and the player faces left
        // through a negative x scale.
        Assert.Equal(6.5f, player.transform.position.x, 3);
        Assert.Equal(-1f, player.transform.localScale.x);
        Input.ReleaseKey(KeyCode.A);
        Step();
        Assert.False(player.AnimatorPlayer.GetBool("IsWalking"));
    }

    [Fact]
    public void JumpOnlyFromTheGround()
    {
        // The ground's centre is 0.9 below the player's, less than the 1 unit that two 1 by 1
        // boxes need to overlap, so the player starts on the ground.
        Box("Ground", 0f, -0.9f);
        var player = Player(0f);
        var body = player.GetComponent<Rigidbody2D>();
        Input.PressKey(KeyCode.Space);
        Step();
        Assert.Equal(new Vector2(0f, 150f), body.velocity);
        // Lifted 3 units, the player no longer touches the ground, and with Space still held the
        // vertical velocity must stay 0.
        player.transform.position = new Vector3(0f, 3f, 0f);
        body.velocity = new Vector2(0f, 0f);
        Step(2);
        Assert.Equal(0f, body.velocity.y);
    }

    [Fact]
    public void LadderClimbsAndSpaceLeavesIt()
    {
        var player = Player();
        var body = player.GetComponent<Rigidbody2D>();
        var ladder = Box("Ladder", 0f, 0f, true).AddComponent<Ladder>();
        // A 10 unit high ladder spans y from -5 to 5, so the player keeps overlapping it while
        // climbing.
        ladder.GetComponent<BoxCollider2D>().size = new Vector2(1f, 10f);
        ladder.PlayerScript = player;
        ladder.PlayerRB2D = body;
        ladder.HitBoxs = new GameObject("HitBoxs");
        ladder.Interaction = Hidden("Interaction");
        MoveTo(player.transform, ladder);
        Step();
        Assert.True(ladder.Interaction.activeSelf);
        Input.PressKey(KeyCode.W);
        Step(5);
        Assert.True(player.IsUsingALadder);
        Assert.True(player.transform.position.y > 0f);
        Assert.Equal(0f, body.gravityScale);
        Assert.Equal(RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation, body.constraints);
        Assert.False(ladder.HitBoxs.activeSelf);
        Input.ReleaseKey(KeyCode.W);
        // W is released first so that Space alone acts; the test expects gravity 1, only rotation
        // frozen and the hit boxes back on.
        Press(KeyCode.Space);
        Assert.False(player.IsUsingALadder);
        Assert.Equal(1f, body.gravityScale);
        Assert.Equal(RigidbodyConstraints2D.FreezeRotation, body.constraints);
        Assert.True(ladder.HitBoxs.activeSelf);
    }

    static BoutonScript Button(int type)
    {
        var button = Box("Button", 0f, 0f, true).AddComponent<BoutonScript>();
        // TypeOfBTN picks the effect: in these tests 1 hides ObjectToDisappear and 2 sets a bool
        // on OtherAnim.
        button.TypeOfBTN = type;
        button.AnimBTN = button.gameObject.AddComponent<Animator>();
        button.TextIndication = Hidden("TextIndication");
        return button;
    }

    [Fact]
    public void ButtonHidesItsObjectOnlyWhenNear()
    {
        var player = Player();
        var button = Button(1);
        button.ObjectToDisappear = new GameObject("Wall");
        Press(KeyCode.E);
        Assert.True(button.ObjectToDisappear.activeSelf);
        MoveTo(player.transform, button);
        Press(KeyCode.E);
        Assert.True(button.TextIndication.activeSelf);
        Assert.False(button.ObjectToDisappear.activeSelf);
        Assert.True(button.AnimBTN.GetBool("IsPressed"));
        // A second press near the button undoes the first: the wall returns and IsPressed goes
        // back to false.
        Press(KeyCode.E);
        Assert.True(button.ObjectToDisappear.activeSelf);
        Assert.False(button.AnimBTN.GetBool("IsPressed"));
    }

    [Fact]
    public void ButtonSetsAnotherAnimation()
    {
        var player = Player();
        var button = Button(2);
        button.OtherAnim = new GameObject("Platform").AddComponent<Animator>();
        button.NameCoditionAnim = "IsMoving";
        MoveTo(player.transform, button);
        Press(KeyCode.E);
        Assert.True(button.OtherAnim.GetBool("IsMoving"));
        Press(KeyCode.E);
        Assert.False(button.OtherAnim.GetBool("IsMoving"));
    }

    [Fact]
    public void DoorOpensAndClosesOnlyWhenNear()
    {
        var player = Player();
        var door = Box("Door", 0f, 0f, true).AddComponent<Door>();
        door.DoorAnim = door.gameObject.AddComponent<Animator>();
        door.TextIndication = Hidden("TextIndication");
        door.DoorHitBox = new GameObject("DoorHitBox");
        Press(KeyCode.F);
        Assert.True(door.DoorHitBox.activeSelf);
        MoveTo(player.transform, door);
        Press(KeyCode.F);
        Assert.True(door.TextIndication.activeSelf);
        Assert.False(door.DoorHitBox.activeSelf);
        Assert.True(door.DoorAnim.GetBool("IsOpened"));
        Press(KeyCode.F);
        Assert.True(door.DoorHitBox.activeSelf);
        Assert.False(door.DoorAnim.GetBool("IsOpened"));
    }

    [Fact]
    public void PressurePlateAnswersItsTagOnly()
    {
        var plate = Box("Plate", 0f, 0f, true).AddComponent<PressurPlate>();
        plate.TagForPressurePlat = "Box";
        plate.OBJ = new GameObject("Bridge");
        plate.AnimPPlate = plate.gameObject.AddComponent<Animator>();
        var crate = Box("Box", 5f);
        // The player carries the tag Player, not Box, so standing on the plate leaves the bridge
        // hidden.
        MoveTo(Player().transform, plate);
        Step();
        Assert.False(plate.OBJ.activeSelf);
        MoveTo(crate.transform, plate);
        Step();
        Assert.True(plate.OBJ.activeSelf);
        Assert.True(plate.AnimPPlate.GetBool("IsActivated"));
        crate.transform.position = new Vector3(5f, 0f, 0f);
        Step();
        Assert.False(plate.OBJ.activeSelf);
        // With Appears off the effect is reversed: the bridge stays hidden while the crate is on
        // the plate and shows once it leaves.
        plate.Appears = false;
        MoveTo(crate.transform, plate);
        Step();
        Assert.False(plate.OBJ.activeSelf);
        crate.transform.position = new Vector3(5f, 0f, 0f);
        Step();
        Assert.True(plate.OBJ.activeSelf);
    }

    [Fact]
    public void KillBoxRespawnsTheBoxOnly()
    {
        var killBox = Box("KillBox", 0f, -10f, true).AddComponent<KillBox>();
        killBox.Spawn = new GameObject("Spawn");
        killBox.Spawn.transform.position = new Vector3(2f, 3f, 0f);
        killBox.Box = Box("Box");
        MoveTo(Player().transform, killBox);
        Step();
        // A player in the kill box leaves the box where it was; only the box itself is sent to the
        // spawn at (2, 3).
        Assert.Equal(new Vector3(0f, 0f, 0f), killBox.Box.transform.position);
        MoveTo(killBox.Box.transform, killBox);
        Step();
        Assert.Equal(new Vector3(2f, 3f, 0f), killBox.Box.transform.position);
    }

    // The main camera is centred on 0 and shows 5 units above and below: 108 pixels a unit.
    // On the hook's layer: a target with a body at (5, 0), a wall without one at (0, 3).
    static (DistanceJoint2D, Rigidbody2D) Hook(float maxDistance)
    {
        new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var player = new GameObject("Player");
        var joint = player.AddComponent<DistanceJoint2D>();
        var hook = player.AddComponent<Grappin>();
        // Bit 8 of the mask matches the layer 8 given to the target and the wall; the player
        // object has no collider of its own.
        hook.Mask = 1 << 8;
        hook.MaxDistance = maxDistance;
        var target = Box("Target", 5f);
        target.layer = 8;
        Box("Wall", 0f, 3f).layer = 8;
        return (joint, target.AddComponent<Rigidbody2D>());
    }

    // Presses Mouse0 for a frame with the mouse over a point of the world: whether the joint held.
    static bool Aim(DistanceJoint2D joint, float x, float y)
    {
        // Inverts the camera's mapping: world (x, y) lies x * 108 pixels right of and y * 108
        // pixels above the screen centre (960, 540).
        Input.mousePosition = new Vector3(960f + x * 108f, 540f + y * 108f, 0f);
        Input.PressKey(KeyCode.Mouse0);
        Step();
        bool held = joint.enabled;
        Input.ReleaseKey(KeyCode.Mouse0);
        Step();
        return held;
    }

    [Fact]
    public void GrapplingHookHoldsTheBodyAimedAt()
    {
        var (joint, body) = Hook(10f);
        Assert.True(Aim(joint, 5f, 0f));
        Assert.Same(body, joint.connectedBody);
        // From the player at the origin towards (5, 0), the target's 1 by 1 box begins at its near
        // face, x = 5 - 0.5 = 4.5, which is the joint distance expected.
        Assert.Equal(4.5f, joint.distance, 3);
        Assert.False(joint.enabled);
    }

    [Fact]
    public void GrapplingHookMissesNothingOutOfRangeOrWithoutBody()
    {
        var (joint, _) = Hook(4f);
        // Three misses: (0, -4) has no box; the target's near face at 4.5 lies beyond the range of
        // 4; the wall's face at 2.5 is within range, but the wall has no Rigidbody2D.
        Assert.False(Aim(joint, 0f, -4f));
        Assert.False(Aim(joint, 5f, 0f));
        Assert.False(Aim(joint, 0f, 3f));
    }

    static CollectIndice Clue(int color, int number, float x)
    {
        var clue = Box("Clue", x, 0f, true).AddComponent<CollectIndice>();
        clue.IndiceColor = color;
        clue.IndiceNB = number;
        clue.FadeAnim = new GameObject("Fade").AddComponent<Animator>();
        clue.AnimName = "FadeIn";
        return clue;
    }

    [Fact]
    public void CollectingAClueCountsItAndLoadsTheScene()
    {
        var player = Player();
        // Per the assertions, colour 2 counts as yellow and number 3 sets IndiceN3; collecting
        // also sets TimerGlobal.GameFinished and plays FadeIn at once.
        var clue = Clue(2, 3, 0f);
        clue.SceneNB = 4;
        MoveTo(player.transform, clue);
        Step();
        Assert.True(InventaireIndice.IndiceN3);
        Assert.Equal(1, InventaireIndice.NBIndiceYellow);
        Assert.True(TimerGlobal.GameFinished);
        Assert.Equal("FadeIn", clue.FadeAnim.playedState);
        // Nine frames after the collecting frame the scene is still 0; it becomes 4 on the tenth,
        // 1 s after.
        Step(9);
        Assert.Equal(0, Scene);
        Step();
        Assert.Equal(4, Scene);
    }

    [Fact]
    public void InventoryShowsTheCluesOfEachSuspect()
    {
        var inventory = new GameObject("Inventory").AddComponent<InventaireIndice>();
        inventory.TextBlue = new GameObject("Blue").AddComponent<Text>();
        inventory.TextYellow = new GameObject("Yellow").AddComponent<Text>();
        inventory.TextRed = new GameObject("Red").AddComponent<Text>();
        var player = Player();
        var yellow = Clue(2, 1, -3f);
        // The same yellow clue is touched twice but counted once: yellow 1, blue 1 from colour 3,
        // red 0 and two in all.
        foreach (var clue in new[] { yellow, Clue(3, 2, 3f), yellow })
        {
            clue.FadeOn = false;
            MoveTo(player.transform, clue);
            Step();
        }
        Assert.Equal("Suspect Bleu : 1", inventory.TextBlue.text);
        Assert.Equal("Suspect Jaune : 1", inventory.TextYellow.text);
        Assert.Equal("Suspect Rouge : 0", inventory.TextRed.text);
        Assert.Equal(2, InventaireIndice.AllIndice);
    }

    static OrdiCave Ordi(float x)
    {
        var ordi = Box("Ordi", x, 0f, true).AddComponent<OrdiCave>();
        ordi.gameObject.AddComponent<Animator>();
        ordi.Alerte = new GameObject("Alerte");
        ordi.InteractionOBJ = Hidden("Interaction");
        ordi.FadeAnim = new GameObject("Fade").AddComponent<Animator>();
        ordi.AnimName = "FadeOut";
        return ordi;
    }

    /// <summary>
    /// Computers at x = 0, 20 and 40, far enough apart that a player touches at most one of them.
    /// </summary>
    static TimerGlobal Countdown()
    {
        var timer = new GameObject("Countdown").AddComponent<TimerGlobal>();
        timer.text = timer.gameObject.AddComponent<Text>();
        timer.FlecheSpeedUp = Hidden("FlecheSpeedUp");
        timer.Ordi1 = Ordi(0f);
        timer.Ordi2 = Ordi(20f);
        timer.Ordi3 = Ordi(40f);
        return timer;
    }

    [Fact]
    public void CountdownActivatesOneComputerAWindow()
    {
        var timer = Countdown();
        Step();
        Assert.Equal(899.9f, TimerGlobal.timeLeft, 3);
        Assert.Equal("Temps :900S", timer.text.text);
        SceneManager.LoadScene(1);
        Countdown();
        Step();
        Assert.Equal(899.8f, TimerGlobal.timeLeft, 3);
        // Each window of timeLeft must activate exactly one computer and set the level: for
        // example, 850 gives the first computer and level 2, and 100 gives the first computer
        // again with level 7.
        var windows = new[] { (850f, timer.Ordi1, 2), (700f, timer.Ordi2, 3), (550f, timer.Ordi3, 4),
            (400f, timer.Ordi3, 5), (300f, timer.Ordi2, 6), (100f, timer.Ordi1, 7) };
        foreach (var (timeLeft, ordi, level) in windows)
        {
            TimerGlobal.timeLeft = timeLeft;
            Step();
            Assert.Single(new[] { timer.Ordi1, timer.Ordi2, timer.Ordi3 }, o => o.IsActivated);
            Assert.True(ordi.IsActivated);
            Assert.Equal(level, TimerGlobal.LevelNB);
        }
    }

    [Fact]
    public void CountdownSpeedsUpOnceTheLevelsClueIsFound()
    {
        var timer = Countdown();
        InventaireIndice.IndiceN1 = true;
        // With this level's clue found, two frames take 2.1 s off instead of 0.2, and the speed-up
        // arrow shows while the first computer stays off.
        Step(2);
        Assert.Equal(897.9f, TimerGlobal.timeLeft, 3);
        Assert.True(timer.FlecheSpeedUp.activeSelf);
        Assert.False(timer.Ordi1.IsActivated);
        TimerGlobal.timeLeft = 100f;
        InventaireIndice.IndiceN6 = true;
        Step();
        Assert.Equal(40f, GameManager.SpeedDelay);
    }

    [Fact]
    public void CountdownEndLoadsSceneEightAndStops()
    {
        var timer = Countdown();
        InventaireIndice.IndiceN2 = true;
        // A remaining 0.05 s runs out within one 0.1 s frame: scene 8 loads, the text empties and
        // the clue flag is cleared; on the next frame timeLeft is back at 900 and TimerFinish is
        // set.
        TimerGlobal.timeLeft = 0.05f;
        Step();
        Assert.Equal(8, Scene);
        Assert.Equal("", timer.text.text);
        Assert.False(InventaireIndice.IndiceN2);
        Step();
        Assert.Equal(900f, TimerGlobal.timeLeft);
        Assert.True(TimerGlobal.TimerFinish);
    }

    [Fact]
    public void ResetTimerRestartsTheEndedCountdown()
    {
        Countdown();
        TimerGlobal.timeLeft = 0.05f;
        Step();
        // RestTimer is called directly; one frame later the finished flag is off and 0.1 s is gone
        // from 900 again.
        new GameObject("Menu").AddComponent<ResetTimer>().RestTimer();
        Step();
        Assert.False(TimerGlobal.TimerFinish);
        Assert.Equal(899.9f, TimerGlobal.timeLeft, 3);
    }

    [Fact]
    public void ActiveCaveComputerLoadsTheLevelOnlyWhenNear()
    {
        var timer = Countdown();
        var player = Player();
        var ordi = timer.Ordi1;
        // Pressed far away, the active first computer only shows its alert and open state; the
        // second stays closed and no fade plays.
        Press(KeyCode.E);
        Assert.True(ordi.Alerte.activeSelf);
        Assert.True(ordi.GetComponent<Animator>().GetBool("IsOpen"));
        Assert.False(timer.Ordi2.Alerte.activeSelf);
        Assert.False(timer.Ordi2.GetComponent<Animator>().GetBool("IsOpen"));
        Assert.Null(ordi.FadeAnim.playedState);
        MoveTo(player.transform, ordi);
        Press(KeyCode.E);
        Assert.True(ordi.InteractionOBJ.activeSelf);
        Assert.Equal("FadeOut", ordi.FadeAnim.playedState);
        Assert.False(ordi.FadeOn);
        // Scene 2 loads ten frames, 1 s, after the pressing frame.
        Step(9);
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void TutorialCaveComputerSetsTheLevel()
    {
        var ordi = Ordi(0f);
        ordi.IfTuto = true;
        ordi.LevelNB = 5;
        Step();
        Assert.Equal(5, TimerGlobal.LevelNB);
    }

    [Fact]
    public void TutorialComputerLoadsTheMenuOnlyWhenNear()
    {
        // Starting in scene 3 makes the load back to 0 visible, and pressing E from 5 units away
        // must leave it at 3.
        SceneManager.LoadScene(3);
        var player = Player();
        var tuto = Box("Tuto", 0f, 0f, true).AddComponent<TutoOrdi>();
        tuto.InteractionOBJ = Hidden("Interaction");
        Press(KeyCode.E);
        Assert.Equal(3, Scene);
        MoveTo(player.transform, tuto);
        Step();
        Assert.True(tuto.InteractionOBJ.activeSelf);
        Press(KeyCode.E);
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void MenuLoadsAndQuits()
    {
        var menu = new GameObject("Menu").AddComponent<LoadSelectedScenes>();
        menu.LoadScene(4);
        Assert.Equal(4, Scene);
        menu.QuitterJeu();
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void AutoKickLoadsItsSceneAtTheTimeOut()
    {
        var kick = new GameObject("Kick").AddComponent<AutoKick>();
        kick.NBScene = 6;
        kick.MinValueTime = 100f;
        // No countdown exists here, so timeLeft stays as set: 100.5 leaves the scene alone, and
        // exactly 100, the minimum, loads scene 6.
        TimerGlobal.timeLeft = 100.5f;
        Step();
        Assert.Equal(0, Scene);
        TimerGlobal.timeLeft = 100f;
        Step();
        Assert.Equal(6, Scene);
    }

    [Fact]
    public void GameManagerClearsTheFirstLevelWin()
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        GameManager.Niveau1Win = true;
        // Again there is no countdown: 763 s left keeps the first level's win, and 761.9 clears
        // it.
        TimerGlobal.timeLeft = 763f;
        Step();
        Assert.True(GameManager.Niveau1Win);
        TimerGlobal.timeLeft = 761.9f;
        Step();
        Assert.False(GameManager.Niveau1Win);
    }

    [Fact]
    public void LoadVideoPlaysItsStreamingAsset()
    {
        var loader = new GameObject("Screen").AddComponent<LoadVideo>();
        loader.VideoName = "Intro.mp4";
        var video = loader.GetComponent<VideoPlayer>();
        // Auto-play is off, so isPlaying can only come from the script starting the video; the
        // test expects a VideoPlayer on the object as soon as LoadVideo is added.
        video.playOnAwake = false;
        video.length = 10.0;
        Step();
        Assert.EndsWith(Path.Combine("StreamingAssets", "Intro.mp4"), video.url);
        Assert.True(video.isPlaying);
    }

    static VideoPlayerChecker Checker(int type)
    {
        var checker = new GameObject("Checker").AddComponent<VideoPlayerChecker>();
        checker.TypeOfVideo = type;
        checker.BTNSkip = Hidden("BTNSkip");
        checker.cameraI = new GameObject("CameraI").AddComponent<VideoPlayer>();
        checker.cameraG = new GameObject("CameraG").AddComponent<VideoPlayer>();
        // Both clips last 2 s, so a playing clip reaches its end on its twentieth 0.1 s frame,
        // which raises loopPointReached.
        checker.cameraI.length = checker.cameraG.length = 2.0;
        return checker;
    }

    [Fact]
    public void VideoEndLoadsTheNextScene()
    {
        var checker = Checker(0);
        checker.NBVideo = 1;
        checker.NBScene = 5;
        Step();
        Assert.True(checker.BTNSkip.activeSelf);
        // The first frame showed the skip button; within these twenty frames a clip ends, and
        // scene 5 must load.
        Step(20);
        Assert.Equal(5, Scene);
    }

    [Fact]
    public void AccusationVideoEndShowsTheSuspect()
    {
        var checker = Checker(1);
        checker.Suspect = Hidden("Suspect");
        // A type 1 video ends by hiding the skip button and showing the suspect, with no scene
        // load.
        Step(21);
        Assert.False(checker.BTNSkip.activeSelf);
        Assert.True(checker.Suspect.activeSelf);
        Assert.Equal(0, Scene);
    }

    [Fact]
    public void DevKitNoClipTogglesWithShiftN()
    {
        var player = Player();
        player.gameObject.AddComponent<DevKit>().PlayerScript = player;
        var body = player.GetComponent<Rigidbody2D>();
        // LeftShift stays held while N is pressed twice: the first press gives speed 10, no
        // gravity and Y frozen; the second gives speed 3, the walking speed of the first test, and
        // gravity 1.
        Input.PressKey(KeyCode.LeftShift);
        Press(KeyCode.N);
        Assert.Equal(10f, player.Speed);
        Assert.Equal(0f, body.gravityScale);
        Assert.Equal(RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation, body.constraints);
        Assert.True(player.IsUsingALadder);
        Press(KeyCode.N);
        Assert.Equal(3f, player.Speed);
        Assert.Equal(1f, body.gravityScale);
        Assert.False(player.IsUsingALadder);
    }
}
