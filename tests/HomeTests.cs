// Jobs 1-13 (scene Home) through the host and the game's code, then the rules they rest on.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test calls Start to launch the game and drives it with Run, which takes text commands and
/// returns what was printed meanwhile. The commands are call a MenuPage method, click or slide an
/// object, wait some seconds, load a scene, or show the screen texts. Assertions then read
/// PlayerPrefs, the live MenuPage and the active scene. The numbered jobs walk through the Home
/// menu, while the rule tests write PlayerPrefs keys or MenuPage.CountOffer before another Start to
/// reach a state directly. The tests share PlayerPrefs and static game state, so the assembly runs
/// them one at a time.
/// </summary>
public class HomeTests : HostTest {
    /// <summary>
    /// Read from PlayerPrefs on each use, so a value taken before a Run and one taken after it
    /// differ by exactly what the Run paid or charged.
    /// </summary>
    static int Coins => PlayerPrefs.GetInt("AvlblCoins");
    /// <summary>
    /// Looked up on each use, so after a Start or a reload it gives the new page; Job10 relies on
    /// this when it expects a different instance.
    /// </summary>
    static MenuPage M => MenuPage.instance;

    [Fact]
    public void Job01_FirstLaunchWipesOnceSeedsCoinsAndPlaysTheIntroOnce() {
        // The first Start is expected to wipe this earlier key, and the second half of the test
        // sets it again to show that the wipe happens only once.
        PlayerPrefs.SetInt("Old", 1);
        Start();
        Assert.False(PlayerPrefs.HasKey("Old"));
        Assert.Contains("AvlCoins: 99999789", Run("show"));
        // The two intro sounds come 2.2 and 5.5 seconds in, because the second wait adds its 3.3
        // to the first.
        Assert.Contains("sound: ArrowShoot", Run("wait 2.2"));
        Assert.Contains("sound: Watermelonhit", Run("wait 3.3"));
        Assert.Equal(1, PlayerPrefs.GetInt("MenuOnceAnim"));
        Assert.True(M.WaterMelonTitle.activeSelf);
        Assert.False(M.WatermelonTitleAnim.activeSelf);

        // On the second Start, which is a later launch, Old must survive, the intro must not
        // replay, and the stored volume of 0.25 must reach the scrollbar and still be stored a
        // second later.
        PlayerPrefs.SetInt("Old", 1);
        PlayerPrefs.SetFloat("Volume", 0.25f);
        Start();
        Assert.True(PlayerPrefs.HasKey("Old"));
        Assert.False(M.WatermelonTitleAnim.activeSelf);
        Assert.True(M.Stage.activeSelf);
        Assert.Equal(0.25f, M.VolumePopup.GetComponent<Scrollbar>().value);
        Run("wait 1");
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("Volume"));
    }

    [Fact]
    public void Job02_MenuOpensAPanelBlocksTheOthersAndBackRestoresTheRoot() {
        Start();
        // Help is set to 1 here; Job03 leaves it unset and follows the tutorial through the same
        // Upgrade panel.
        PlayerPrefs.SetInt("Help", 1);
        Run("call MenuPage Menu Stage");
        Assert.True(M.ImagesOfLevels.activeSelf);
        Assert.False(M.Stage.activeSelf || M.TimeRace.activeSelf);
        Run("call MenuPage Menu Upgrade");
        // The Upgrade panel is still hidden straight after the call and is expected only after 1.5
        // seconds, so each later Upgrade call is followed by a wait.
        Assert.False(M.UpgradeD.activeSelf);
        Run("wait 1.5", "call MenuPage BackButton");
        Assert.True(M.Stage.activeSelf && M.TimeRace.activeSelf && M.PracticeBtn.activeSelf);
        Assert.False(M.ImagesOfLevels.activeSelf);
        Run("call MenuPage Menu Upgrade", "wait 1.5");
        Assert.True(M.UpgradeD.activeSelf);
        Assert.True(M.Bows.activeSelf);
        // Before sign-in, Multiplayer stays in Home and shows a help popup; Job13 expects the same
        // call to open the match scene once the player is signed in.
        Run("call MenuPage Menu Multiplayer");
        Assert.True(M.FbPopupHelp.activeSelf);
        Assert.Equal("Home", SceneManager.GetActiveScene().name);
        Run("call MenuPage Menu TimeRace");
        Assert.Equal("MiniGameMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Job03_FirstSessionTutorialLeadsFromUpgradeToTheLevels() {
        Start();
        Run("call MenuPage UpgradeBtnHelp");
        Assert.True(M.UpgradeBtnText.activeSelf);
        Assert.False(M.StoreBtn.GetComponent<Button>().interactable);
        // The tutorial steps are timed from the Upgrade call: distance help at 1 second,
        // total-coins help at 3 with Buy still disabled, and buy-bow help at 4.5 with Buy enabled.
        // The tutorial purchase then costs 1000 coins.
        Run("call MenuPage Menu Upgrade", "wait 1");
        Assert.True(M.DistanceHelpText.activeSelf);
        Run("wait 2");
        Assert.True(M.TotalCoinsHelpText.activeSelf);
        Assert.False(M.BuyBtn.GetComponent<Button>().interactable);
        Run("wait 1.5");
        Assert.True(M.BuyBowHelpText.activeSelf);
        Assert.True(M.BuyBtn.GetComponent<Button>().interactable);
        int coins = Coins;
        Run("click BuyBtn");
        Assert.Equal(coins - 1000, Coins);
        Assert.True(M.SelectBtnTextHelp.activeSelf);
        Run("call MenuPage ClickSelectBtnCode");
        Assert.True(M.LevelsHelpText.activeSelf);
        Run("call MenuPage Menu Stage");
        Assert.True(M.Levels1HelpBtnText.activeSelf);
        Assert.True(M.BgForLevelsDataHelp.activeSelf);
        // After a relaunch the tutorial's Buy button stays hidden, so the tutorial runs in the
        // first session only.
        Start();
        Assert.False(M.BuyBtn.activeSelf);
    }

    [Fact]
    public void Job04_DailyFreeCoinsPay500AndTheCountdownRuns() {
        Start();
        int coins = Coins;
        Run("call MenuPage FreeCoinsBtn", "call MenuPage CollectFreeCoins", "wait 1");
        Assert.Equal(coins + 500, Coins);
        string screen = Run("show");
        Assert.Contains("MainPopUpText: CONGRATULATIONS YOU HAVE COLLECTED 500 FREE COINS", screen);
        // The countdown starts at 24 hours and one second has passed, so it is expected to read
        // 23:59 and some seconds.
        Assert.Contains("Timmer: 23:59:", screen);
        Assert.Equal(DateTime.Today.Day + 1, PlayerPrefs.GetInt("FreeCoinsDate"));
        Run("call MenuPage CloseFreeCoins");
        Assert.False(M.FreeCoinsPopup.activeSelf);
    }

    [Fact]
    public void Job05_UnlockAllLevelsAndAllEquipmentForCoins() {
        Start();
        int coins = Coins;
        Assert.Contains("UNLOCKED ALL LEVELS", Run("call MenuPage UnlockAllLevels", "show"));
        Assert.Equal(30, PlayerPrefs.GetInt("UnlockLevel"));
        Run("call MenuPage UnlockAllEquip", "wait 0.1");
        // Both unlocks together cost 900000, and the refusal test below shows that each needs more
        // than 399999 coins. UnlockAllEquip marks item 4 as owned under the bare key "4", the same
        // form Job12 uses for bows 1 and 2.
        Assert.Equal(coins - 900000, Coins);
        Assert.Equal(1, PlayerPrefs.GetInt("4"));
    }

    [Fact]
    public void Job06_FreeCoinsLevelsCountPlaysAndUnlockForCoins() {
        Start();
        Assert.False(M.BalloonLock.activeSelf);
        Assert.True(M.BottleLocked.activeSelf);
        // Balloon starts with 5 plays; one trip to the Balloon scene and back raises Count to 1
        // and leaves 4.
        Assert.Contains("BalloonPlaysLeft: 5", Run("show"));
        Run("load Balloon", "load Home");
        Assert.Equal(1, PlayerPrefs.GetInt("Count"));
        Assert.Contains("BalloonPlaysLeft: 4", Run("show"));
        int coins = Coins;
        // Bottle costs 200000 coins. Confirming charges them and stores Level5 as 2, the value
        // that keeps Bottle open after a relaunch.
        Assert.Contains("DO YOU WANT TO UNLOCK THIS LEVEL FOR 200000 COINS", Run("call MenuPage BottleLock", "call MenuPage UnlockFreeBtn", "show"));
        Run("call MenuPage ConfirmBtn");
        Assert.Equal(coins - 200000, Coins);
        Assert.False(M.BottleLocked.activeSelf);
        Start();
        Assert.Equal(2, PlayerPrefs.GetInt("Level5"));
        Assert.False(M.BottleLocked.activeSelf);
    }

    [Fact]
    public void Job07_OfferShowsOnHomeAfterLevelOne() {
        Start();
        // After a visit to level 1 and a return to Home, the half-million offer shows 5.6 seconds
        // later, and closing it leaves CountOffer at 2.
        Run("load 1", "wait 0.2", "load Home", "wait 5.6");
        Assert.True(M.HalfMillOff.activeSelf);
        Assert.True(M.BlackBg.activeSelf);
        Run("call MenuPage CloseOffers");
        Assert.False(M.HalfMillOff.activeSelf);
        Assert.Equal(2, MenuPage.CountOffer);
    }

    [Fact]
    public void Job08_StoreButtonsReachTheStoreWhichAnswersUnpaid() {
        Start();
        int coins = Coins;
        string said = Run("click StoreBtn", "call MenuPage NoAdds", "call MenuPage Four", "call MenuPage Seven", "call MenuPage Fourteen",
            "call MenuPage TwentyFive", "call MenuPage Fourty", "call MenuPage SixtyFour", "call MenuPage UnlockLevelOffer",
            "call MenuPage FiveLackCoinsOff", "call MenuPage SeventyKCoinsOff");
        // Split gives one more piece than the marker has occurrences, so Length - 1 counts the
        // failures: one for each of the ten purchase calls after the store click.
        Assert.Equal(10, said.Split("OnPurchaseFailed").Length - 1);
        Assert.Equal(coins, Coins);
        // A sum of 0 shows that neither the no-ads flag nor the level unlock was granted.
        Assert.Equal(0, PlayerPrefs.GetInt("NoAdsDone") + PlayerPrefs.GetInt("UnlockLevel"));
        Assert.True(M.StorePopup.activeSelf);
    }

    [Fact]
    public void Job09_AFinishedVideoPays500AndWithoutAnAdTheOtherProviderIsAsked() {
        Start();
        int coins = Coins;
        // With no ad ready the call reports a load failure and pays nothing; once a rewarded video
        // is ready with a Finished result, the next watch pays 500 coins.
        Assert.Contains("Ad failed to load", Run("call MenuPage WatchVideoAndCollectFreeCoins", "wait 0.1"));
        Assert.Equal(coins, Coins);
        Advertisement.MakeReadyForTest("rewardedVideo", ShowResult.Finished);
        Run("call MenuPage WatchVieo");
        Assert.Equal(coins + 500, Coins);
    }

    [Fact]
    public void Job10_SettingsCreditsVolumeMuteRateAndHome() {
        Start();
        Run("call MenuPage Settings", "wait 0.7");
        // After 0.7 seconds the settings popup is expected at -570; the third argument compares
        // the two values to 3 decimal places.
        Assert.Equal(-570, M.SettingPopup.transform.localPosition.x, 3);
        Run("call MenuPage VolumeBtn");
        Assert.True(M.VolumePopup.activeSelf);
        Run("slide VolumePopup 0.4", "wait 0.1");
        Assert.Equal(0.4f, PlayerPrefs.GetFloat("Volume"));
        Assert.Equal(0.4f, M.SoundM.GetComponent<AudioSource>().volume);
        Assert.Equal(0.4f, M.VolumePopup.transform.GetChild(0).GetComponent<Image>().fillAmount);
        Run("call MenuPage offVolume", "call MenuPage CreditsBtn");
        Assert.True(M.CreditsPopup.activeSelf);
        Run("call MenuPage CreditsPopupClose");
        Assert.False(M.CreditsPopup.activeSelf);
        Assert.Contains("sound: ButtonClick", Run("call MenuPage MoreGames"));
        // Once SoundStatus is 1, later calls must print no sound and the light's audio source must
        // be muted.
        PlayerPrefs.SetInt("SoundStatus", 1);
        Assert.DoesNotContain("sound:", Run("wait 0.1", "call MenuPage BackBtn"));
        Assert.True(M.DirectionalL.GetComponent<AudioSource>().mute);
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.ixlador.archery", Run("call MenuPage RateUs"));
        MenuPage before = M;
        Run("call MenuPage OnHomeClick");
        Assert.NotSame(before, M);
    }

    [Fact]
    public void Job11_CharacterZoomMovesTheCameraFieldOfView() {
        Start();
        Camera cam = M.Menu_Camera.GetComponent<Camera>();
        // Zooming in narrows the field of view from 60 to 35 within 0.7 seconds, and zooming out
        // restores 60.
        Run("call MenuPage Char_ZoomOn", "wait 0.7");
        Assert.Equal(35, cam.fieldOfView);
        Assert.True(M.Char_ZoomOut.activeSelf);
        Run("call MenuPage Char_ZoomOff", "wait 0.7");
        Assert.Equal(60, cam.fieldOfView);
    }

    [Fact]
    public void Job12_ShopPreviewsBuysRefusesAndSelects() {
        Start();
        // Clicking Bow1Lock previews the bow at index 1, which is shown as BOW 2, with a price of
        // 5000.
        Run("call MenuPage Menu Upgrade", "wait 1.5", "click Bow1Lock", "wait 1.1");
        string stats = Run("show");
        Assert.Contains("NameData: BOW 2", stats);
        Assert.Contains("PriceData: 5000", stats);
        Assert.Contains("PricisionData: 12 %", stats);
        int coins = Coins;
        Run("click Bow1Buy");
        Assert.Equal(coins - 5000, Coins);
        // Ownership is stored under the bow's index as a bare key, "1" here, and the selection is
        // stored under Bow.
        Assert.Equal(1, PlayerPrefs.GetInt("1"));
        Assert.False(Host.Find("Bow1Buy").activeSelf);
        Run("click Bow1Owned", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Bow"));
        Assert.True(Host.Find("Bow1Selected").activeSelf);
        // With only 100 coins Bow2Buy is refused, and both the balance and key "2" stay unchanged.
        PlayerPrefs.SetInt("AvlblCoins", 100);
        Assert.Contains("DontHave: YOU DONT HAVE ENOUGH COINS", Run("wait 0.1", "click Bow2Buy", "show"));
        Assert.Equal(100, Coins);
        Assert.Equal(0, PlayerPrefs.GetInt("2"));
        Run("call MenuPage HandsScrollBtn", "click Hand1Owned");
        Assert.Equal(1, PlayerPrefs.GetInt("Hand"));
    }

    [Fact]
    public void Job13_SignInGrantsCoinsShowsTheNameAndOpensTheMatch() {
        Start();
        Run("call MenuPage OnHomeClick");
        int coins = Coins;
        Assert.Contains("DilogUsername: Sam", Run("call MenuPage LoginbtnMenu", "wait 0.1", "show"));
        Assert.Equal(coins + 500, Coins);
        Assert.NotNull(FbLoginScript.instance.DilogProfilePic.GetComponent<Image>().sprite);
        Assert.Equal("100001", FbLoginScript.instance.myID);
        Run("call MenuPage LogoutbtnMenu");
        Assert.True(M.DialogLoggedIn.activeSelf);
        Assert.False(M.DialogLoggedOut.activeSelf);
        Run("call MenuPage LoginbtnMenu", "wait 0.1");
        Assert.Equal(coins + 500, Coins);   // the sign-in coins are paid once
        Run("call MenuPage Menu Multiplayer");
        Assert.Equal("SelfTestingPhoton", SceneManager.GetActiveScene().name);
    }

    // Rules the jobs rest on.

    [Fact]
    public void OfferCycleRunsUnlockAllThen500kThen70kThenStore() {
        Start();
        PlayerPrefs.SetInt("OffersPlayerPrefs", 1);
        // CountOffer is set through the type between two Starts, so the cycle begins at the
        // unlock-all offer; each OffersRun after a close then steps to the next of the four,
        // wrapping back to the first.
        MenuPage.CountOffer = 4;
        Start();
        Run("wait 5.6");
        Assert.True(M.UnLockOff.activeSelf);
        Run("call MenuPage CloseOffers", "call MenuPage OffersRun");
        Assert.True(M.HalfMillOff.activeSelf);
        Run("call MenuPage CloseOffers", "call MenuPage OffersRun");
        Assert.True(M.SeventyKOff.activeSelf);
        Run("call MenuPage CloseOffers", "call MenuPage OffersRun");
        Assert.True(M.StorePopup.activeSelf);
        Run("call MenuPage StoreClose", "call MenuPage OffersRun");
        Assert.True(M.UnLockOff.activeSelf);
        Assert.False(M.StorePopup.activeSelf);
    }

    [Fact]
    public void DailyCoinsAreClaimedOnceUntilTheCountdownHasRunOut() {
        Start();
        int coins = Coins;
        // A second claim in the same session and a claim after a relaunch both pay nothing, so
        // only 500 is added in total.
        Run("call MenuPage FreeCoinsBtn", "call MenuPage CollectFreeCoins", "call MenuPage CollectFreeCoins");
        Start();
        Run("call MenuPage FreeCoinsBtn", "call MenuPage CollectFreeCoins");
        Assert.Equal(coins + 500, Coins);
        // Tom holds the moment the countdown ends as a round-trip ("O") string; moving it a minute
        // into the past lets the next claim pay another 500.
        PlayerPrefs.SetString("Tom", DateTime.Now.AddMinutes(-1).ToString("O"));
        Start();
        Run("call MenuPage FreeCoinsBtn", "call MenuPage CollectFreeCoins");
        Assert.Equal(coins + 1000, Coins);
    }

    [Theory]
    [InlineData("UnlockAllLevels", "UnlockLevel")]
    [InlineData("UnlockAllEquip", "UnlockAllEquip")]
    public void UnlockingAllWithTooFewCoinsIsRefused(string method, string key) {
        Start();
        PlayerPrefs.SetInt("AvlblCoins", 399999);
        // 399999 coins must be too few for either unlock, and each call must leave its key at 0.
        Assert.Contains("DontHave: YOU DONT HAVE ENOUGH COINS", Run("call MenuPage " + method, "show"));
        Assert.Equal(399999, Coins);
        Assert.Equal(0, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void UnlockingAFreeCoinsLevelWithTooFewCoinsOffersOnlyTheAcknowledge() {
        Start();
        PlayerPrefs.SetInt("AvlblCoins", 99999);
        // Balloon's unlock needs 100000 coins, so 99999 is one short; the popup then shows child 2
        // and hides child 3.
        Assert.Contains("MainPopUpText: YOU DONT HAVE 100000 COINS", Run("call MenuPage BalloonLocked", "call MenuPage UnlockFreeBtn", "show"));
        Assert.True(M.MainPopUp.transform.GetChild(2).gameObject.activeSelf);
        Assert.False(M.MainPopUp.transform.GetChild(3).gameObject.activeSelf);
        Assert.Equal(99999, Coins);
    }

    [Fact]
    public void AFreeCoinsLevelLocksAtItsThresholdForAnHourAndTheThresholdGrows() {
        Start();
        PlayerPrefs.SetInt("Count", 4);
        Start();
        // Whole hours counted from DateTime's tick origin, that is, the ticks divided by
        // 36,000,000,000.
        int hour = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerHour);
        // With Count at 4, the next Start stores the following hour in Time, resets Count to 0,
        // raises CountCheck to 6 and sets a one-hour message.
        Assert.Equal(hour + 1, PlayerPrefs.GetInt("Time"));
        Assert.Equal(0, PlayerPrefs.GetInt("Count"));
        Assert.Equal(6, PlayerPrefs.GetInt("CountCheck"));
        Assert.Equal("Balloon Hit Free Coins Will Open After 1 Hour", M.DontHave.text);
        // The lock still shows while Time equals the current hour and is gone once Time is an hour
        // back.
        PlayerPrefs.SetInt("Time", hour);
        Start();
        Assert.True(M.BalloonLock.activeSelf);
        PlayerPrefs.SetInt("Time", hour - 1);
        Start();
        Assert.False(M.BalloonLock.activeSelf);
    }

    [Fact]
    public void BottleFrisbeeAndTrainStayLockedUntilTheirLevelIsReachedWhateverTheHour() {
        Start();
        Assert.True(M.BottleLocked.activeSelf && M.FreesBeeLocked.activeSelf && M.TrainLockeds.activeSelf);
        // Level5, Level10 and Level15 at 2 open Bottle, Frisbee and Train respectively.
        PlayerPrefs.SetInt("Level5", 2);
        PlayerPrefs.SetInt("Level10", 2);
        PlayerPrefs.SetInt("Level15", 2);
        Start();
        Assert.False(M.BottleLocked.activeSelf || M.FreesBeeLocked.activeSelf || M.TrainLockeds.activeSelf);
    }

    [Theory]
    [InlineData("noads", "NoAdsDone", 1)]
    [InlineData("10k", "AvlblCoins", 10000)]
    [InlineData("25k", "AvlblCoins", 25000)]
    [InlineData("70k", "AvlblCoins", 70000)]
    [InlineData("200k", "AvlblCoins", 200000)]
    [InlineData("500k", "AvlblCoins", 500000)]
    [InlineData("1000k", "AvlblCoins", 1000000)]
    [InlineData("unlockall", "UnlockLevel", 30)]
    [InlineData("500koffer", "AvlblCoins", 500000)]
    [InlineData("70koffer", "AvlblCoins", 70000)]
    public void APaidPurchaseGrantsItsProduct(string product, string key, int gain) {
        Start();
        // Read after Start, so the expected value adds the product's gain to whatever the launch
        // left under the key.
        int before = PlayerPrefs.GetInt(key);
        UnityPurchasing.PayForTest(product);
        Assert.Equal(before + gain, PlayerPrefs.GetInt(key));
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void ASkippedOrFailedVideoPaysNothing(ShowResult result) {
        Start();
        int coins = Coins;
        // Only a Finished result pays; Skipped and Failed leave the balance unchanged.
        Advertisement.MakeReadyForTest("rewardedVideo", result);
        Run("call MenuPage WatchVieo");
        Assert.Equal(coins, Coins);
    }
}
