// What Unity's scene files hold, built in code: the four scenes with the objects, tags, layers,
// components, inspector values and button wiring that the scripts look up. Clips, sprites and
// colours are blank named placeholders.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder makes its objects in order with the helpers at the end of the class and sets the
/// values the scripts read. It wires buttons with Wire so that Program.Click can press them by
/// name.
/// </summary>
public static class Scenes
{
    // The shop's balls; the last one costs more than 999,999 stars, so its label shows "M".
    static readonly int[] Prices = { 0, 100, 200, 300, 500, 750, 1000, 2000, 5000, 10000, 50000, 2500000 };

    /// <summary>
    /// FlipperColors goes to FlipperAndJointColorMainMenu on the menu. It has as many entries as
    /// BkgColors, four, whose random index BkgColor exposes as randomBkgColor.
    /// </summary>
    static readonly Color[] BkgColors = { new Color(0.2f, 0.4f, 0.8f), new Color(0.8f, 0.3f, 0.3f), new Color(0.3f, 0.7f, 0.4f), new Color(0.6f, 0.3f, 0.7f) };
    static readonly Color[] FlipperColors = { new Color(0.1f, 0.2f, 0.4f), new Color(0.4f, 0.1f, 0.1f), new Color(0.1f, 0.4f, 0.2f), new Color(0.3f, 0.1f, 0.4f) };

    /// <summary>
    /// The two play modes share Field and differ only in its flag. The lambdas fit Field to the
    /// parameterless form the other two builders have.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["MainMenu"] = MainMenu;
        Engine.scenes["NormalMode"] = () => Field(false);
        Engine.scenes["TimeAttackMode"] = () => Field(true);
        Engine.scenes["BallShop"] = BallShop;
    }

    static void MainMenu()
    {
        // Persistent and MainCamera come first in each builder, so the kept objects and the camera
        // exist before the scene's own scripts are made.
        Persistent();
        MainCamera();
        GameObject flippers = Make("MenuFlippers", null, typeof(FlipperAndJointColorMainMenu));
        flippers.GetComponent<FlipperAndJointColorMainMenu>().flipperColors = FlipperColors;
        Make("Flipper", flippers, typeof(SpriteRenderer));
        Make("FlipperJointCircle", flippers, typeof(SpriteRenderer));
        // ballSprites gets one sprite per shop price, named Ball0 to Ball11 like the BallShop
        // slots.
        BallIconImageSprite ballIcon = Make("BallIcon", null, typeof(Image), typeof(BallIconImageSprite)).GetComponent<BallIconImageSprite>();
        ballIcon.ballSprites = new Sprite[Prices.Length];
        for (int i = 0; i < Prices.Length; i++)
        {
            ballIcon.ballSprites[i] = new Sprite("Ball" + i);
        }
        GameObject title = Make("Title", null);
        // An alpha of 0.5 makes the title image half transparent.
        Make("TitleImage", title, typeof(Image)).GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
        GodModeToggle godMode = Make("GodModeTitle", title, typeof(Image), typeof(GodModeToggle)).GetComponent<GodModeToggle>();
        // Wire adds the Button, so GodModeTitle can be pressed with "click GodModeTitle".
        Wire(godMode.gameObject, godMode.ToggleGodMode);
        // PlayButton gets two listeners on one Button: PlayGame is added first, then
        // AnalisisPlayButton.
        GameObject play = Make("PlayButton", null, typeof(PlayButton), typeof(AnalisisPlayMode));
        Wire(play, play.GetComponent<PlayButton>().PlayGame);
        Wire(play, play.GetComponent<AnalisisPlayMode>().AnalisisPlayButton);
        PlayModeToggle playMode = Make("PlayModeToggle", null, typeof(PlayModeToggle)).GetComponent<PlayModeToggle>();
        Wire(playMode.gameObject, playMode.TogglePlayMode);
        // LevelButton already gives ShopButton a Button that loads BallShop. The second Wire
        // reuses that Button and adds AnalisisBallShopButton after the load.
        AnalisisBallShop shop = LevelButton("ShopButton", null, "BallShop").AddComponent<AnalisisBallShop>();
        Wire(shop.gameObject, shop.AnalisisBallShopButton);
        HelpButton help = Make("HelpButton", null, typeof(HelpButton)).GetComponent<HelpButton>();
        Wire(help.gameObject, help.LoadHelp);
        GameObject helpCanvas = Make("HelpCanvas", null, typeof(Canvas), typeof(HelpCanvasManager));
        // CloseHelpButton sits under HelpCanvas but calls CancelHelp on the HelpButton. While
        // HelpCanvas's Canvas is off, Program.Click reports it hidden.
        Wire(Make("CloseHelpButton", helpCanvas), help.CancelHelp);
        // RestorePurchasesButton gets a Button but no listener, so pressing it calls nothing here.
        Make("RestorePurchasesButton", null, typeof(Button), typeof(RestorePurchasesButtonOnOff));
        // The same group is built again in Field.
        Make("WheelOfFortuneGroup", null, typeof(WheelOfFortuneGroupRef), typeof(GeneralWheelOfFortuneSound));
        AnalisisWheelOfFortune wheel = Make("WheelButtonMainMenu", null, typeof(WheelButtonMainMenu), typeof(AnalisisWheelOfFortune)).GetComponent<AnalisisWheelOfFortune>();
        Wire(wheel.gameObject, wheel.AnalisisWheelOfFOrtuneButton);
        Make("MainMenuMenusManager", null, typeof(MainMenuMenusManager));
    }

    static void BallShop()
    {
        Persistent();
        MainCamera();
        // The OK and Cancel buttons call the shop manager, while every slot below calls its own
        // selector.
        BallShopManager shop = Make("BallShopManager", null, typeof(BallShopManager)).GetComponent<BallShopManager>();
        Make("TotalStarText", null, typeof(Text), typeof(TotalStarText));
        GameObject okCancel = Make("OkCancelOptions", null, typeof(OkCancelOptions));
        Label("SelectThisBallText", okCancel, "Select this ball?").AddComponent<SelectThisBallTextRef>();
        Label("UnlockThisBallText", okCancel, "Unlock this ball?").AddComponent<UnlockThisBallTextRef>();
        Wire(Make("OkButton", okCancel), shop.SelectOrUnlockBallOk);
        Wire(Make("CancelButton", okCancel), shop.Cancel);
        Label("NotEnoughStars", null, "Not enough stars").AddComponent<NotEnoughStars>();
        // One slot per price, named by index: slot Ball11 gets price 2,500,000 and selection 11.
        // Each slot's Lock, Selected and Price children are built right after it.
        for (int i = 0; i < Prices.Length; i++)
        {
            BallShopSelector slot = Make("Ball" + i, null, typeof(BallShopSelector)).GetComponent<BallShopSelector>();
            slot.ballPrice = Prices[i];
            slot.ballSelection = i;
            Wire(slot.gameObject, slot.PressBallButton);
            Make("Lock", slot.gameObject, typeof(Image), typeof(BallLockMarquee));
            Make("Selected", slot.gameObject, typeof(Image), typeof(BallSelectedMarquee));
            Make("Price", slot.gameObject, typeof(Text));
        }
        LevelButton("BackButton", null, "MainMenu");
    }

    /// <summary>
    /// NormalMode and TimeAttackMode: the same field. ScoreManager wakes before GameplayMenusManager,
    /// which hides the menus that ScoreManager has found; what lies under the hidden game over menu
    /// wakes when the menu first shows.
    /// </summary>
    static void Field(bool timeAttackOn)
    {
        Persistent();
        // Only the field camera follows and shakes. With these values Shake moves it by up to 0.1
        // each way on x and y, every frame, until 0.3 seconds have passed.
        GameObject cam = MainCamera(typeof(CamFollowObj02), typeof(CameraShake));
        cam.GetComponent<CameraShake>().shakeDuration = 0.3f;
        cam.GetComponent<CameraShake>().shakeAmount = 0.1f;

        // One object carries the four managers; the fields below are set on them after all four
        // are added.
        GameObject manager = Make("GameManager", null, typeof(ScoreManager), typeof(SpawnManager02), typeof(TimeAttackManager), typeof(ShowAddManager));
        ScoreManager score = manager.GetComponent<ScoreManager>();
        SpawnManager02 spawn = manager.GetComponent<SpawnManager02>();
        spawn.distanceBetweenFlippers = 4f;
        spawn.starValue = 10f;
        // Both prefabs come from objects built here. FlipperSet returns its own Engine.Prefab, and
        // the star is passed through Prefab once Star has finished it.
        spawn.flippersPrefab = FlipperSet();
        spawn.starPrefab = Engine.Prefab(Star("Star", typeof(StarManager)));
        // TimedStar's timeToLive of 10 and its TimerImage child are set before Engine.Prefab is
        // called on it.
        GameObject timedStar = Star("TimedStar", typeof(TimedStar));
        timedStar.GetComponent<TimedStar>().timeToLive = 10f;
        Make("TimerImage", timedStar, typeof(Image));
        spawn.timedStarPrefab = Engine.Prefab(timedStar);

        GameObject scoreGroup = Make("ScoreGroup", null, typeof(ScorePosition));
        Make("ScoreText", scoreGroup, typeof(Text), typeof(ScoreTextRef));
        score.starScorePanel = Make("StarScorePanel", null);
        Make("StarScoreText", score.starScorePanel, typeof(Text), typeof(StarScoreTextRef));
        Make("StarBonusTextInGame", score.starScorePanel, typeof(Text), typeof(StarBonusTextInGameRef));
        score.colorForBlinking = new Color(1f, 0.8f, 0f);

        TimeAttackManager timeAttack = manager.GetComponent<TimeAttackManager>();
        timeAttack.timeAttackOn = timeAttackOn;
        // Time attack starts from 30 seconds. The panel holds its text and circle, which the
        // manager keeps as fields.
        timeAttack.timeAttackTotalTime = 30f;
        timeAttack.timeAttackPanel = Make("TimeAttackPanel", null, typeof(TimeAttackPanelRef));
        timeAttack.timeAttackTimeText = Make("TimeAttackTimeText", timeAttack.timeAttackPanel, typeof(Text)).GetComponent<Text>();
        timeAttack.timeAttackCircle = Make("TimeAttackCircle", timeAttack.timeAttackPanel, typeof(Image)).GetComponent<Image>();

        // The ball's Collider2D is the one Program.Touch needs turned on. The filler, trail and
        // explosion hang under the ball as children.
        GameObject ball = Make("Ball", null, typeof(Rigidbody2D), typeof(Collider2D), typeof(SpriteRenderer), typeof(Animator), typeof(BallManager));
        Make("BallFiller", ball, typeof(SpriteRenderer), typeof(BallFillerColor));
        Make("BallTrail", ball, typeof(TrailRenderer));
        Make("BallExplosion", ball, typeof(ParticleSystem));

        // InitialFlippers carries its own tag and holds a GameOverMarker trigger tagged like the
        // one in each flipper set.
        GameObject initialFlippers = Make("InitialFlippers", null);
        initialFlippers.tag = "InitialFlippers";
        Trigger(Make("GameOverMarker", initialFlippers, typeof(GameOverMarker)), "GameOverMarker");
        // StartToFollowTrigger is untagged. CamFollowObj02 reads canStartFollowing from its
        // StartToFollowTriggerManager.
        Trigger(Make("StartToFollowTrigger", null, typeof(StartToFollowTriggerManager)), "Untagged");

        GameObject jackpotGroup = Make("JackpotGroup", null, typeof(JackpotGroupAnchor));
        GameObject jackpotIcons = Make("JackpotIconGroup", jackpotGroup, typeof(JackpotIconGroupPosition), typeof(JackpotPickupReferences));
        // Seven icons, JackpotIcon1 to JackpotIcon7, each with its renderer off, so Show lists
        // them as off until they are turned on.
        for (int i = 1; i <= 7; i++)
        {
            Make("JackpotIcon" + i, jackpotIcons, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
        }

        // Each tap button hides itself on its tap, next to its script call.
        GameObject tapToStart = Make("TapToStartButton", null);
        // StartGame is added before the call that hides the button, so it runs first on a click.
        Wire(tapToStart, score.StartGame);
        Wire(tapToStart, () => tapToStart.SetActive(false));

        Make("GameplayMenusManager", null, typeof(GameplayMenusManager));

        // The game over background and menu are stored on ScoreManager. Everything from here to
        // the wheel panel is built as a child of GameOverMenu.
        score.gameOverBkg = Make("GameOverBkg", null, typeof(SpriteRenderer), typeof(GameOverBkgColor));
        score.gameOverMenu = Make("GameOverMenu", null, typeof(GameOverPanelRef), typeof(GameOverMenu));
        GameOverMenu gameOverMenu = score.gameOverMenu.GetComponent<GameOverMenu>();
        Make("BestText", score.gameOverMenu, typeof(Text), typeof(BestTextRef));
        Make("StarBonusTextStars", score.gameOverMenu, typeof(Text), typeof(StarBonusTextStarsRef));
        Make("StarBonusTextLevelBonus", score.gameOverMenu, typeof(Text), typeof(StarBonusTextLevelBonusRef));
        Make("StarBonusTextTotal", score.gameOverMenu, typeof(Text), typeof(StarBonusTextTotalRef));
        GameObject replay = Make("ReplayButton", score.gameOverMenu);
        Wire(replay, gameOverMenu.Reload);
        Make("ReplayIcon", replay, typeof(Image), typeof(ReplayIconColor));
        // The menu button loads MainMenu through GameOverMenu.LoadLevel rather than through a
        // LevelLoader.
        Wire(Make("MenuButton", score.gameOverMenu), () => gameOverMenu.LoadLevel("MainMenu"));
        // ExtraBallPanel is shared: ExtraBallOrWheel holds it as extraBallPanel and ShowAddManager
        // as whatchAddToContinuePanel.
        GameObject extraBallPanel = Make("ExtraBallPanel", score.gameOverMenu, typeof(ExtraBallPanelRef));
        GameObject extraBall = Make("ExtraBallButton", extraBallPanel, typeof(ExtraBallButton), typeof(AnalisisExtraBall));
        ShowAddManager showAdd = manager.GetComponent<ShowAddManager>();
        // ExtraBallButton's two listeners are added in this order: AnalisisExtraBallButton, then
        // ShowJumpinDonutsAdd.
        Wire(extraBall, extraBall.GetComponent<AnalisisExtraBall>().AnalisisExtraBallButton);
        Wire(extraBall, showAdd.ShowJumpinDonutsAdd);
        WheelButton("WheelButton", score.gameOverMenu);
        // ExtraBallOrWheel is given both panels: the extra-ball one, and WheelOfFortunePanel with
        // its own wheel button.
        ExtraBallOrWheel offer = Make("ExtraBallOrWheel", score.gameOverMenu, typeof(ExtraBallOrWheel), typeof(GameOverPanelSwitch)).GetComponent<ExtraBallOrWheel>();
        offer.extraBallPanel = extraBallPanel;
        offer.wheelOfFortunePanel = Make("WheelOfFortunePanel", score.gameOverMenu, typeof(EnableWheelButton));
        WheelButton("WheelOfFortuneButton", offer.wheelOfFortunePanel);

        // TapToContinueButton follows the tap-to-start pattern: ContinueGame first, then it hides
        // itself.
        GameObject tapToContinue = Make("TapToContinueButton", null, typeof(TapToConitueButtonRef));
        Wire(tapToContinue, score.ContinueGame);
        Wire(tapToContinue, () => tapToContinue.SetActive(false));
        Make("WheelOfFortuneGroup", null, typeof(WheelOfFortuneGroupRef), typeof(GeneralWheelOfFortuneSound));

        // The ad is deactivated only as the last step, after its close button is wired. Until it
        // is activated again, CloseAdButton is inactive in the hierarchy and click reports it
        // hidden.
        showAdd.jumpinDonutsAdd = Make("JumpinDonutsAdd", null, typeof(CloseAdButton));
        showAdd.whatchAddToContinuePanel = extraBallPanel;
        showAdd.tapToStart = tapToStart;
        GameObject closeAd = Make("CloseAdButton", showAdd.jumpinDonutsAdd);
        // The close button has two listeners: ShowAddManager.CloseJunpinDonutsAdd, then CloseAd on
        // the ad object's CloseAdButton.
        Wire(closeAd, showAdd.CloseJunpinDonutsAdd);
        Wire(closeAd, showAdd.jumpinDonutsAdd.GetComponent<CloseAdButton>().CloseAd);
        showAdd.jumpinDonutsAdd.SetActive(false);
    }

    /// <summary>
    /// The prefab that SpawnManager02 copies: what the ball meets in one set.
    /// </summary>
    static GameObject FlipperSet()
    {
        // Most children are tagged with their own names. GodModeBallSaver, the jackpot pickups and
        // BallSaver are untagged triggers.
        GameObject set = Make("Flippers", null);
        Trigger(Make("ScoringMarker", set, typeof(ScoringMarker)), "ScoringMarker");
        Trigger(Make("GameOverMarker", set, typeof(GameOverMarker)), "GameOverMarker");
        Trigger(Make("KillerBarrier", set), "KillerBarrier");
        // FlippersDetector takes its parent as the set in Start, so it must stay a direct child of
        // Flippers.
        Make("FlippersDetector", set, typeof(FlippersDetector));
        Trigger(Make("GodModeBallSaver", set, typeof(GodModeBallSaver)), "Untagged");
        // The TimeAttackExtraTime object holds a "+3" label that starts inactive.
        Label("ExtraTimeText", Make("TimeAttackExtraTime", set, typeof(TimeAttackExtraTime)), "+3").SetActive(false);
        for (int i = 1; i <= 7; i++)
        {
            // Hidden until SpawnManager02 shows a set's jackpot.
            GameObject pickUp = Trigger(Make("JackpotPickUp" + i, set, typeof(SpriteRenderer), typeof(JackpotPickUpManager)), "Untagged");
            // Each pickup is on layer 13 and worth 1000. It starts with its renderer and collider
            // off, so Program.Touch can't reach it.
            pickUp.layer = 13;
            pickUp.GetComponent<JackpotPickUpManager>().jackpotPrize = 1000f;
            pickUp.GetComponent<SpriteRenderer>().enabled = false;
            pickUp.GetComponent<Collider2D>().enabled = false;
        }
        // BonusTargetManager looks up its children with GetComponentInChildren. BonusBarrier is
        // the only SpriteRenderer in this set, BonusTargetText the only Text and
        // BonusTargetAnimatedText the only Animator. Its collider array holds the colliders of
        // BonusTarget and BonusBarrier.
        GameObject bonus = Make("BonusTargetSet", set, typeof(BonusTargetManager));
        Label("BonusTargetText", bonus, "x2");
        Solid(Make("BonusTarget", bonus), "BonusTarget");
        Solid(Make("BonusBarrier", bonus, typeof(SpriteRenderer)), "Untagged");
        Make("BonusTargetAnimatedText", bonus, typeof(Animator));
        // The two stopwatches differ in name, tag and label: "+5" and "-3".
        StopWatch(set, "StopWatch", "+5");
        StopWatch(set, "EvilStopWatch", "-3");
        // BallSaver starts with its renderer off. Its pickup is a child trigger tagged
        // BallSaverPickUp.
        GameObject saver = Trigger(Make("BallSaver", set, typeof(SpriteRenderer), typeof(Animator), typeof(BallSaverManager)), "Untagged");
        saver.GetComponent<SpriteRenderer>().enabled = false;
        Trigger(Make("BallSaverPickUp", saver, typeof(SpriteRenderer), typeof(BallSaverPickUpManager)), "BallSaverPickUp");
        // BestArrowSwitch collects the SpriteRenderers under it. BestArrow is the only one, so
        // HideBestArrows turns off just that renderer.
        GameObject best = Make("BestArrows", set, typeof(BestArrowSwitch));
        Trigger(Make("BestLine", best), "BestLine");
        Make("BestArrow", best, typeof(SpriteRenderer));
        // Each solid part is tagged with its own name, and touching it sends OnCollisionEnter2D.
        Solid(Make("Wall", set), "Wall");
        Solid(Make("Barrier", set, typeof(SpriteRenderer)), "Barrier");
        Solid(Make("BreakableBarrier", set, typeof(SpriteRenderer)), "BreakableBarrier");
        Solid(Make("LeftFlipper", set, typeof(SpriteRenderer)), "LeftFlipper");
        Solid(Make("RightFlipper", set, typeof(SpriteRenderer)), "RightFlipper");
        // The set is handed back through Engine.Prefab, as the stars are.
        return Engine.Prefab(set);
    }

    static GameObject Star(string name, Type script)
    {
        // A star's tag is its name, Star or TimedStar. Its text child starts inactive and empty.
        GameObject star = Trigger(Make(name, null, typeof(SpriteRenderer), typeof(Animator), script), name);
        Label(name + "Text", star, string.Empty).SetActive(false);
        return star;
    }

    static void StopWatch(GameObject set, string name, string text)
    {
        // The tag equals the name, StopWatch or EvilStopWatch. The sign and the hidden text are
        // children.
        GameObject stopWatch = Trigger(Make(name, set, typeof(SpriteRenderer), typeof(Animator), typeof(StopWatchManager)), name);
        Make(name + "Sign", stopWatch, typeof(SpriteRenderer), typeof(StopWatchSignRef));
        Label(name + "Text", stopWatch, text).SetActive(false);
    }

    static void WheelButton(string name, GameObject parent)
    {
        // Used by the game over menu and by WheelOfFortunePanel: a WheelButton whose Button calls
        // AnalisisWheelOfFOrtuneButton.
        AnalisisWheelOfFortune wheel = Make(name, parent, typeof(WheelButton), typeof(AnalisisWheelOfFortune)).GetComponent<AnalisisWheelOfFortune>();
        Wire(wheel.gameObject, wheel.AnalisisWheelOfFOrtuneButton);
    }

    /// <summary>
    /// The objects that stand in every scene; the copies after the first destroy themselves.
    /// </summary>
    static void Persistent()
    {
        // The shop prices are shared with SessionGameData, and unlockedBall is sized from them.
        // That gives twelve flags, which GameDataControl saves and loads as unlockedBall0 to
        // unlockedBall11.
        Make("SessionGameData", null, typeof(SessionGameData)).GetComponent<SessionGameData>().ballsPrices = Prices;
        Make("GameDataControl", null, typeof(GameDataControl)).GetComponent<GameDataControl>().unlockedBall = new bool[Prices.Length];
        GameObject sound = Make("SoundManager", null, typeof(AudioSource), typeof(SoundManager));
        SoundManager soundManager = sound.GetComponent<SoundManager>();
        // Each clip is named after its field, and each clip has its own AudioSource.
        foreach (FieldInfo field in typeof(SoundManager).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(soundManager, new AudioClip(field.Name));
            }
            else if (field.FieldType == typeof(AudioSource) && field.Name != "myAudioSource")
            {
                field.SetValue(soundManager, sound.AddComponent<AudioSource>());
            }
        }
        MusicManager music = Make("MusicManager", null, typeof(AudioSource), typeof(MusicManager)).GetComponent<MusicManager>();
        music.soundtrackNormalMode = new AudioClip("soundtrackNormalMode");
        music.soundtrackTimeAttack = new AudioClip("soundtrackTimeAttack");
    }

    static GameObject MainCamera(params Type[] scripts)
    {
        // Every camera gets BkgColor with the four background colours. Any extra scripts are added
        // after it, in the order given.
        GameObject cam = Make("Main Camera", null, typeof(Camera), typeof(BkgColor));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0f, 0f, -10f);
        cam.GetComponent<BkgColor>().bkgColors = BkgColors;
        foreach (Type script in scripts)
        {
            cam.AddComponent(script);
        }
        return cam;
    }

    /// <summary>
    /// The parent is set through transform.parent before the components are added, in the order
    /// listed.
    /// </summary>
    static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        foreach (Type component in components)
        {
            go.AddComponent(component);
        }
        return go;
    }

    static GameObject Label(string name, GameObject parent, string text)
    {
        GameObject go = Make(name, parent, typeof(Text));
        go.GetComponent<Text>().text = text;
        return go;
    }

    /// <summary>
    /// Makes a LevelLoader whose Button loads the given scene. The returned object can take more
    /// listeners.
    /// </summary>
    static GameObject LevelButton(string name, GameObject parent, string levelToLoad)
    {
        LevelLoader loader = Make(name, parent, typeof(LevelLoader)).GetComponent<LevelLoader>();
        Wire(loader.gameObject, () => loader.LoadLevel(levelToLoad));
        return loader.gameObject;
    }

    static void Wire(GameObject go, Action call)
    {
        // The ?? reuses a Button that is already there, so repeated Wire calls on one object stack
        // listeners on a single Button in call order. Only objects with a Button can be pressed by
        // Program.Click.
        Button button = go.GetComponent<Button>() ?? go.AddComponent<Button>();
        button.onClick.AddListener(call);
    }

    static GameObject Trigger(GameObject go, string tag)
    {
        // Trigger colliders make Program.Touch send OnTriggerEnter2D to both sides, while Solid's
        // plain colliders give OnCollisionEnter2D.
        go.tag = tag;
        go.AddComponent<Collider2D>().isTrigger = true;
        return go;
    }

    static GameObject Solid(GameObject go, string tag)
    {
        go.tag = tag;
        go.AddComponent<Collider2D>();
        return go;
    }
}
