// Jobs 14-20 (numbered and free-coins levels) through the host and the game's code, then the rules they rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Drives numbered and free-coins levels through host commands and checks the results in saved
/// PlayerPrefs, the game's singletons and objects found by name. Every test first calls Start to
/// launch the game, because the commands that follow, such as load, wait, press and click, are run
/// through the game it launches. Open, Shoot and ClearStages build on the base class's Run. Tests
/// read values before an action and compare them after it. The base constructor clears PlayerPrefs,
/// so saved keys carry over between loads within one test but not from one test to the next.
/// </summary>
public class LevelTests : HostTest {
    /// <summary>
    /// Read fresh on every use, so tests copy it into a local first and compare after the action,
    /// e.g. coins then coins + 300.
    /// </summary>
    static int Coins => PlayerPrefs.GetInt("AvlblCoins");
    static InGameUIManager UI => InGameUIManager.instance;
    static ScoresManager SM => ScoresManager.instance;
    static string Scene => SceneManager.GetActiveScene().name;
    /// <summary>
    /// Tests treat a null result as the object being gone.
    /// </summary>
    static GameObject O(string name) => Host.Find(name);
    /// <summary>
    /// Counts every live object named Arrow, not only the latest shot, so a press and release that
    /// adds no arrow leaves the count unchanged.
    /// </summary>
    static int Arrows => EngineLoop.AllObjects.Count(o => o.name == "Arrow");
    /// <summary>
    /// Reads the enabled flag of the named object's component of type T, so a camera or renderer
    /// can be seen switched off while its object stays active.
    /// </summary>
    static bool On<T>(string name) where T : Behaviour => O(name).GetComponent<T>().enabled;

    // Starts the game, opens a level and waits out its intro.
    void Open(string level, float wait = 6) {
        // The launch output is dropped; the default six-second wait clears the intro, and the
        // intro tests pass shorter waits.
        Start();
        Run("load " + level, "wait " + wait);
    }

    // One shot from the touch area that hits the named object.
    string Shoot(string target) => Run("press", "drag 5 5", "release", "hit " + target);

    // Hits every target of each stage in turn (<prefix><stage>-<i>); the first stage change shows the parachute hint.
    void ClearStages(string prefix, int perStage) {
        // Three stages per level; the 2.5 s wait matches the stage change seen in Job14, where
        // SceneNo advances 2.5 s after the hit.
        for (int s = 1; s <= 3; s++) {
            for (int i = 1; i <= perStage; i++) Shoot(prefix + s + "-" + i);
            Run("wait 2.5");
            // Closed only when shown, so the same loop serves a first play with its hint and a
            // replay without one.
            if (UI.MainPopUp.activeSelf) Run("call InGameUIManager MainPopupClose");
        }
    }

    [Fact]
    public void Job14_PlayALevelThroughItsThreeStagesThenNext() {
        Start();
        // Set after Start but before load, so the opened level uses bow 2.
        PlayerPrefs.SetInt("Bow", 2);
        Assert.Contains("LevelNo: LEVEL 1", Run("load 1", "show"));
        Run("wait 6");
        // The range covers BowModel0 to BowModel4, and the expected set {2} means every other
        // model is hidden.
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 5).Where(i => O("BowModel" + i).activeSelf));
        Assert.Contains("sound: ArrowShoot", Shoot("Target1-1"));
        Assert.Equal(1, Arrows);
        Run("wait 0.5");
        // Half a second after the hit the target is retagged Ground and given a Rigidbody; by 2.5
        // s it is gone and the level is on stage 2.
        Assert.Equal("Ground", O("Target1-1").tag);
        Assert.NotNull(O("Target1-1").GetComponent<Rigidbody>());
        Run("wait 2");
        Assert.Null(O("Target1-1"));
        Assert.Equal(2, PlayerPrefs.GetInt("SceneNo"));
        Assert.Equal("HIT PARACHUTE AND COLLECT THE COINS", UI.MainPopUpText.text);
        Run("call InGameUIManager MainPopupClose");
        Shoot("Target2-1");
        Run("wait 2.5");
        Assert.Equal(3, PlayerPrefs.GetInt("SceneNo"));
        // Taken before the last stage, yet the next test takes it at the start; both expect +300,
        // so the payout reaches AvlblCoins only on completion.
        int coins = Coins;
        Shoot("Target3-1");
        Assert.Contains("CompleteText: LEVEL COMPLETE", Run("wait 1", "show"));
        Assert.True(ScoresManager.isCompleted);
        Assert.Equal(coins + 300, Coins);
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockLevel"));
        Run("click Next");
        Assert.Equal("2", Scene);
    }

    [Fact]
    public void CompletedLevelPaysOnceKeepsAHigherUnlockAndItsReplayHasNoHint() {
        Start();
        // A higher saved unlock must not drop to 2 when level 1 completes.
        PlayerPrefs.SetInt("UnlockLevel", 5);
        int coins = Coins;
        Run("load 1", "wait 6");
        ClearStages("Target", 1);
        int shots = Arrows;
        // After completion, further time and a press and release add no arrow and no second
        // payout.
        Run("wait 3", "press", "release");
        Assert.Equal(shots, Arrows);
        Assert.Equal(coins + 300, Coins);
        Assert.Equal(5, PlayerPrefs.GetInt("UnlockLevel"));

        // A replay reaches stage 2 with boxBg hidden and Time.timeScale at 1, so no popup has
        // paused the game.
        Run("click Retry", "wait 6");
        Shoot("Target1-1");
        Run("wait 2.5");
        Assert.Equal(2, PlayerPrefs.GetInt("SceneNo"));
        Assert.False(SM.boxBg.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void WrongHitFailsThePlayPaysNothingAndStopsTheBow() {
        Open("1");
        int coins = Coins;
        Shoot("Target1-1");
        Run("wait 0.5");
        // wonCoins holds 100 after one hit; the villager hit at 132 resets it to 0 and nothing
        // reaches AvlblCoins.
        Assert.Equal(100, SM.wonCoins);
        Shoot("Villager");
        Assert.Contains("FailText: LEVEL FAILED", Run("show"));
        Assert.True(ScoresManager.isFailed);
        Assert.Equal("Death", O("Villager").GetComponent<Animator>().lastTrigger);
        Assert.Equal(0, SM.wonCoins);
        Run("press", "release", "wait 3");
        // The two arrows are the two earlier shots; the press after failing adds none.
        Assert.Equal(2, Arrows);
        Assert.Equal(coins, Coins);
        Assert.False(ScoresManager.isCompleted);
    }

    [Fact]
    public void RetryReloadsOnlyOnceTheLevelIsOverAndHomeGoesHome() {
        Open("1");
        ScoresManager first = SM;
        Run("click Retry");
        // Retry during play keeps the same ScoresManager, so nothing reloads; after the failure at
        // 149 Retry replaces it.
        Assert.Same(first, SM);
        Shoot("Villager");
        // The short wait lets the reload finish before the new instance is checked.
        Run("click Retry", "wait 0.1");
        Assert.NotSame(first, SM);
        Assert.Equal("1", Scene);
        Assert.False(ScoresManager.isFailed || ScoresManager.isGameOver);
        Run("click Home");
        Assert.Equal("Home", Scene);
    }

    [Fact]
    public void TheBowShootsOnlyFromTheTouchAreaOnceTheIntroIsOverAndNotWhilePaused() {
        // A 0.5 s wait leaves the test inside the intro, where presses must not shoot.
        Open("1", 0.5f);
        Run("press", "release");
        Assert.Equal(0, Arrows);
        Run("wait 1");
        Assert.True(SM.boxBg.activeSelf);
        Run("press", "release");
        Assert.Equal(0, Arrows);
        // A release without a new press does nothing; only the full pair at 169 fires.
        Run("wait 5", "release");
        Assert.Equal(0, Arrows);
        Run("press", "release");
        Assert.Equal(1, Arrows);
        // The arrow's third child carries a camera that is switched on when it flies.
        Assert.True(O("Arrow").transform.GetChild(2).GetComponent<Camera>().enabled);
        // Pause blocks shooting and Resume restores it.
        Run("click Pause", "press", "release");
        Assert.Equal(1, Arrows);
        Run("click Resume", "press", "release");
        Assert.Equal(2, Arrows);
    }

    [Fact]
    public void Job15_InLevelShopBuysAndSelectsBowsZoomPacksAndOpensTheStore() {
        Open("1");
        // EquipBtn opens the in-level shop, and EquipBtnOff at 199 reverses the two buttons.
        Run("call InGameUIManager EquipBtn");
        Assert.True(UI.EquipOff.gameObject.activeSelf);
        Assert.False(UI.EquipOn.gameObject.activeSelf);
        int coins = Coins;
        // Buying bow 1 saves 1 under key "1" and costs 5000; selecting it hides BowModel0 at once
        // and shows BowModel1 only after 2 s.
        Run("click Bow1Buy");
        Assert.Equal(1, PlayerPrefs.GetInt("1"));
        Assert.Equal(coins - 5000, Coins);
        Run("click 1");
        Assert.Equal(1, PlayerPrefs.GetInt("Bow"));
        Assert.False(O("BowModel0").activeSelf);
        Run("wait 2");
        Assert.True(O("BowModel1").activeSelf);
        // The ten-zoom pack costs another 5000, so the balance stands at coins - 10000.
        Run("call InGameUIManager TenZooms");
        Assert.Equal(10, PlayerPrefs.GetInt("ZoomValue"));
        Assert.Equal(coins - 10000, Coins);
        // Opening the store and calling Four spend nothing, as 198 checks.
        Run("call InGameUIManager Store", "call InGameUIManager Four");
        Assert.True(UI.StorePopup.activeSelf);
        Assert.Equal(coins - 10000, Coins);
        Run("call InGameUIManager StoreClose", "call InGameUIManager EquipBtnOff");
        Assert.False(UI.StorePopup.activeSelf);
        Assert.True(UI.EquipOn.gameObject.activeSelf);
        // A store purchase prints OnPurchaseFailed and leaves the balance unchanged.
        Assert.Contains("OnPurchaseFailed", Run("click Store", "click Buy10k"));
        Assert.Equal(coins - 10000, Coins);
        Run("click Home");
        Assert.Equal("Home", Scene);
    }

    [Fact]
    public void TooFewCoinsBuyNeitherABowNorAZoomPack() {
        Open("1");
        // Set after the level opens; the 0.1 s wait comes before the purchase.
        PlayerPrefs.SetInt("AvlblCoins", 100);
        Run("wait 0.1", "click Bow1Buy");
        Assert.Equal("YOU DONT HAVE ENOUGH COINS", UI.DontText.text);
        Assert.Equal(0, PlayerPrefs.GetInt("1"));
        // Cleared so the next assert proves SeventyFiveZooms wrote the message again.
        UI.DontText.text = "";
        Run("call InGameUIManager SeventyFiveZooms");
        Assert.Equal("YOU DONT HAVE ENOUGH COINS", UI.DontText.text);
        // ThreeZooms also leaves the balance at 100.
        Run("call InGameUIManager ThreeZooms");
        Assert.Equal(100, Coins);
    }

    [Fact]
    public void Job16_ZoomCountsItsUsesClosesAfterTenSecondsAndAtTheLimitOffersPacks() {
        Start();
        PlayerPrefs.SetInt("TempZoomOff", 1);   // the saved switch that shows the zoom button
        Run("load 1", "wait 6", "click zoom");
        Assert.True(On<Camera>("ZoomCamera"));
        Assert.False(On<MeshRenderer>("CrossHair"));
        // Uses come at 226, 233 and 235; the fourth request at 237 is refused, leaving Zoom at 3
        // with the limit message and the pack button shown.
        Assert.Equal("2", UI.ZoomText.text);
        // After ten seconds the zoom closes itself and the crosshair returns.
        Run("wait 10");
        Assert.False(On<Camera>("ZoomCamera"));
        Assert.True(On<MeshRenderer>("CrossHair"));
        // Zoom at t, closed at t+5, reopened at once; after the 6 s wait it is t+11, past the
        // first zoom's ten seconds.
        Run("call ZoomIn Zoom", "wait 5", "call ZoomIn CloseZoom");
        Assert.False(On<Camera>("ZoomCamera"));
        Run("call ZoomIn Zoom", "wait 6");
        Assert.True(On<Camera>("ZoomCamera"));   // the closed zoom's own timer does not shut it
        Run("call ZoomIn CloseZoom", "call ZoomIn Zoom");
        Assert.Equal(3, PlayerPrefs.GetInt("Zoom"));
        Assert.False(On<Camera>("ZoomCamera"));
        Assert.Equal("YOUR ZOOM LIMIT IS OVER YOU HAVE TO PURCHASE ZOOM", UI.MainPopUpText.text);
        Assert.True(UI.ZoomPurchesBtn.activeSelf);
    }

    [Fact]
    public void ZoomLimitHoldsAcrossLevelsUntilAPackIsBought() {
        Start();
        // A used-up limit saved before loading, to show it carries into level 2.
        PlayerPrefs.SetInt("Zoom", 3);
        PlayerPrefs.SetInt("ZoomValue", 3);
        Run("load 2", "wait 6", "call ZoomIn Zoom");
        Assert.False(On<Camera>("ZoomCamera"));
        Run("call InGameUIManager PurchaseZoomBtn");
        Assert.True(UI.ZoomPopup.activeSelf);
        int coins = Coins;
        Run("call InGameUIManager TenZooms", "call InGameUIManager PurchaseZoomClose", "call ZoomIn Zoom");
        // Here the ten-zoom pack costs 5000.
        Assert.Equal(coins - 5000, Coins);
        Assert.True(On<Camera>("ZoomCamera"));
        // After the pack and one use, the reloaded level shows 9.
        Run("load 2", "wait 2.1");
        Assert.Equal("9", UI.ZoomText.text);
    }

    [Fact]
    public void Job17_BowRangeHintOnLevelFourScopeHiddenPastTheRangeUntilANewBow() {
        Start();
        // Level 4 shows the bow-upgrade hint with MainPopUp's fourth child active.
        Run("load 4", "wait 6");
        Assert.Equal("UPGRADING THE BOW WILL HELP IN COMPLETING THE LEVELS", UI.MainPopUpText.text);
        Assert.True(UI.MainPopUp.transform.GetChild(3).gameObject.activeSelf);
        // With the starting bow, level 12 shows the range popup and hides Scope0 and the
        // crosshair; the popup is gone after 7 s.
        Run("load 12", "wait 6");
        Assert.True(UI.CrossPopup.activeSelf);
        Assert.Equal("YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW", UI.CrossText.text);
        Assert.False(O("Scope0").activeSelf);
        Assert.False(On<MeshRenderer>("CrossHair"));
        Run("wait 7");
        Assert.False(UI.CrossPopup.activeSelf);
        // Bow 4 is marked owned through its key rather than bought, then selected.
        PlayerPrefs.SetInt("4", 1);
        Run("click 4", "wait 3");
        Assert.True(O("Scope4").activeSelf);
        Assert.True(On<MeshRenderer>("CrossHair"));
        Assert.True(O("BowModel4").activeSelf);
    }

    [Fact]
    public void Job18_InLevelHelpOverlaysRunWhileUnseen() {
        // A 5.6 s wait catches the help overlays before they finish.
        Open("1", 5.6f);
        HelpEquipMainIngame equip = HelpEquipMainIngame.instance;
        Assert.True(equip.Bg.activeSelf && equip.ClickOn.activeSelf);
        Run("call InGameUIManager EquipHelp");
        Assert.True(equip.ClickOff.activeSelf);
        HelpMainScriptIngame main = HelpMainScriptIngame.instance;
        Assert.True(main.Bg1ForPause.activeSelf && main.PauseText.activeSelf);
        // PauseText gives way to TargetText after 2 s, and TouchAreaTextHelp shows 6.5 s later.
        Run("wait 2");
        Assert.False(main.PauseText.activeSelf);
        Assert.True(main.TargetText.activeSelf);
        Run("wait 6.5");
        Assert.True(main.TouchAreaTextHelp.activeSelf);
        Assert.False(main.NoOfMoveText.activeSelf);

        // Level 4 in the same session shows neither overlay, only the main popup.
        Run("load 4", "wait 6");
        Assert.False(HelpEquipMainIngame.instance.Bg.activeSelf || HelpMainScriptIngame.instance.PauseText.activeSelf);
        Assert.True(UI.MainPopUp.activeSelf);
    }

    [Fact]
    public void Job19_FreeCoinsLevelCountsItsPlaysAndThePipeBurstsTheBalloon() {
        Start();
        Run("load Balloon");
        // Count is 1 after the first load and 2 after Retry, so each load of the level adds one.
        Assert.Equal(1, PlayerPrefs.GetInt("Count"));
        Run("wait 1.5");
        // Hitting the pipe turns on the side camera within 0.6 s, shows PipeArrow and PipeBurst
        // and hides the balloon.
        Shoot("Pipe");
        Run("wait 0.6");
        Assert.True(On<Camera>("SideCamera"));
        Assert.True(O("PipeArrow").activeSelf && O("PipeBurst").activeSelf);
        Assert.False(O("PipeBalloon").activeSelf);
        Run("click Retry");
        Assert.Equal("Balloon", Scene);
        Assert.Equal(2, PlayerPrefs.GetInt("Count"));
    }

    [Fact]
    public void FreeCoinsRetryStopsPastThePlaysLeftAndTheFinishedLevelPaysButUnlocksNothing() {
        Start();
        PlayerPrefs.SetInt("Bottle", 4);
        PlayerPrefs.SetInt("UnlockLevel", 1);
        int coins = Coins;
        // Retry raises Bottle from 4 to 5 but keeps the level with the locked text, so ClearStages
        // still plays it.
        Run("load Bottle", "wait 1.5", "click Retry");
        Assert.Equal(5, PlayerPrefs.GetInt("Bottle"));
        Assert.Equal("THIS LEVEL IS LOCKED GO TO HOME AND TRY TO UNLOCK LEVEL", UI.DontText.text);
        // Two targets per stage: Bottle1-1, Bottle1-2, then Bottle2-1 and so on.
        ClearStages("Bottle", 2);
        Assert.True(ScoresManager.isCompleted);
        // Completion pays 600 but leaves UnlockLevel at 1; Next at 331 stays in the scene with the
        // locked message.
        Assert.Equal(coins + 600, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockLevel"));
        Run("click Next");
        Assert.Equal("Bottle", Scene);
        Assert.StartsWith("YOUR NEXT LEVEL OF FREE COINS IS LOCKED", UI.DontText.text);
    }

    [Fact]
    public void FreeCoinsObjectsReactToTheArrow() {
        Start();
        Run("load Bottle", "wait 1.5");
        // A WaterBall hit hides the arrow's first child mesh and swaps the ball animation for
        // BallArrow and Splash.
        Shoot("WaterBall");
        Assert.False(O("Arrow").transform.GetChild(0).GetComponent<MeshRenderer>().enabled);
        Assert.True(O("BallArrow").activeSelf && O("Splash").activeSelf);
        Assert.False(O("BallAnim").activeSelf);
        Shoot("Crate");
        Assert.True(O("CrateDust").activeSelf);
        // The crate's dust appears where the arrow is.
        Assert.Equal(O("Arrow").transform.position, O("CrateDust").transform.position);

        Run("load Frisbee", "wait 1.5");
        Assert.False(O("Parashootbox2").activeSelf);
        Shoot("Ring");
        Assert.False(O("RingWall").activeSelf);
        // Hitting the first parachute box saves parabox 2 and turns off the arrow camera; a reload
        // then shows box 2 instead of box 1.
        Shoot("Parashootbox1");
        Assert.Equal(2, PlayerPrefs.GetInt("parabox"));
        Assert.False(On<MeshRenderer>("Parachute1"));
        Assert.False(O("Arrow").transform.GetChild(2).GetComponent<Camera>().enabled);
        Run("load Frisbee", "wait 0.1");
        Assert.True(O("Parashootbox2").activeSelf);
        Assert.False(O("Parashootbox1").activeSelf);

        // Hits between TrainLoop and each car: the wagon returns to TrainStart and the engine is
        // removed.
        Run("load Train", "wait 0.1", "hit TrainLoop Wagon", "hit TrainLoop TrainEngine");
        Assert.Equal(O("TrainStart").transform.position, O("Wagon").transform.position);
        Assert.Null(O("TrainEngine"));
    }

    [Fact]
    public void Job20_MovingTargetsMoveAndEffectsRemoveThemselves() {
        Start();
        for (int n = 2; n <= 6; n++) {
            Run("load " + n);
            Transform t = O("Target1-1").transform;
            Vector3 p = t.position, r = t.rotation.eulerAngles;
            Run("wait 1");
            // Adds distance moved to the change in Euler angles, so a target that only turns also
            // passes.
            float moved = Vector3.Distance(p, t.position) + Vector3.Distance(r, t.rotation.eulerAngles);
            Assert.True(moved > 0.5f, "level " + n + " target still");
            // The level 2 target moves about two units in one second.
            if (n == 2) Assert.InRange(Vector3.Distance(p, t.position), 1.9f, 2.1f);
        }
        // On level 6 the cloud drifts left and the mill turns; Lightning is gone by 2.2 s and
        // CheerSound by 3.2 s, while Dust is already gone at 1.6 s.
        Run("load 6");
        Transform mill = O("WindMill").transform, cloud = O("Cloud").transform;
        float x = cloud.position.x;
        Run("wait 1.6");
        Assert.True(cloud.position.x < x);
        Assert.NotEqual(0f, mill.rotation.eulerAngles.z);
        Assert.Null(O("Dust"));
        Assert.NotNull(O("Lightning"));
        Run("wait 0.6");
        Assert.Null(O("Lightning"));
        Assert.NotNull(O("CheerSound"));
        Run("wait 1");
        Assert.Null(O("CheerSound"));

        // With 25 levels unlocked, opening the stage menu sets LevelsData's local y to 700.
        PlayerPrefs.SetInt("UnlockLevel", 25);
        Run("load Home", "call MenuPage Menu Stage", "wait 0.1");
        Assert.Equal(700f, O("LevelsData").transform.localPosition.y);
    }
}
