/*
 * Drives the main menu scene: it plays a title intro on the first visit, switches between the
 * level, practice and upgrade panels, runs a short first-session tutorial, and opens the store,
 * offer, free-coin and settings popups. All persistent state lives in PlayerPrefs: the coin
 * balance, volume, tutorial progress, per-item play counters with hourly lock timers, level-based
 * unlock flags and the next free-coin moment. Awake seeds the defaults and the static instance.
 * Start reads those keys to decide which of the four item locks show, and Update keeps volume,
 * coins, the countdown and the plays-left counters in step every frame. Most other public methods
 * are button handlers, and their timed sequences are chained through Invoke delays and iTween
 * delays and onstart callbacks.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.PlayerLoop;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MenuPage : MonoBehaviour {
    /// <summary>
    /// Gate for the "TimeRace" button in Menu. Opening Stage, Practice or Upgrade clears it, and L1
    /// or U1 sets it again 1.5 seconds later.
    /// </summary>
    public bool TB = true;

    /// <summary>
    /// Gate for the "Stage" and "Practice" buttons in Menu. Opening Upgrade clears it, and U1
    /// restores it 1.5 seconds later.
    /// </summary>
    public bool L = true;

    /// <summary>
    /// Gate for "Upgrade" in Menu. Opening Stage or Practice clears it, and L1 restores it 1.5
    /// seconds later.
    /// </summary>
    public bool U = true;

    public GameObject TimeRace;

    public GameObject Stage;

    public GameObject Upgrade;

    public GameObject MultiplayerBtn;

    public GameObject PracticeBtn;

    public GameObject TimeRaceD;

    public GameObject StageD;

    public GameObject UpgradeD;

    public GameObject Balloon;

    public GameObject Bottle;

    public GameObject Frisbee;

    public GameObject Train;

    public GameObject ImagesOfLevels;

    public GameObject ImagesOfPractice;

    public GameObject LevelTop;

    public GameObject LevelBottom;

    public GameObject LevelBg;

    public GameObject PracticeBg;

    public GameObject UpgradeBg;

    public GameObject UpGradeTop;

    public GameObject ImagesOfUpgrade;

    /// <summary>
    /// Lock overlays for the four items. Start shows or hides them from the hourly timers and the
    /// level flags, and ConfirmBtn hides one after a coin unlock.
    /// </summary>
    public GameObject BalloonLock;

    public GameObject BottleLocked;

    public GameObject FreesBeeLocked;

    public GameObject TrainLockeds;

    public GameObject Bows;

    public GameObject Hands;

    public GameObject Arrows;

    public GameObject Title;

    public GameObject NoCoins;

    public GameObject Homebtn;

    public GameObject Settingbtn;

    public GameObject Ratebtn;

    public GameObject MoreGamesbtn;

    public GameObject SettingPopup;

    public GameObject BowsScroll;

    public GameObject HandScroll;

    public GameObject BowBtnOn;

    public GameObject BowBtnOff;

    public GameObject HandsBtnOn;

    public GameObject HandsBtnOff;

    public GameObject StorePopup;

    /// <summary>
    /// Animator components that Start caches from the four item objects.
    /// </summary>
    private Animator AnimBa;

    private Animator AnimBo;

    private Animator AnimFri;

    private Animator AnimTr;

    public bool FreeCoinsTime;

    public GameObject Wait;

    public GameObject FreeCoinsPopup;

    public GameObject UnLockOff;

    public GameObject HalfMillOff;

    public GameObject SeventyKOff;

    public GameObject MainPopUp;

    public GameObject CoinsBlast;

    public GameObject shine;

    public GameObject BlackBg;

    /// <summary>
    /// Set in Awake, before Start runs. Start and the unlock-all handlers reach fields through it.
    /// </summary>
    public static MenuPage instance;

    public GameObject Char_ZoomIn;

    public GameObject Char_ZoomOut;

    public GameObject CharBalckBg;

    public GameObject Menu_Camera;

    public GameObject VolumePopup;

    public GameObject SoundM;

    public GameObject DirectionalL;

    public UnityEngine.UI.Image Ching1;

    public UnityEngine.UI.Image Ching2;

    public UnityEngine.UI.Image TouchAreaImg;

    public GameObject CreditsPopup;

    public GameObject PlayerPartical;

    public GameObject Bow1st;

    public GameObject Hand1st;

    public GameObject ClaimBonus;

    public GameObject WaterMelonTitle;

    public UnityEngine.UI.Text AvlCoins;

    public Text DontHave;

    public GameObject playerpoint;

    public GameObject ComingSoon;

    /// <summary>
    /// Moment the next free-coin claim opens. Start parses it from the "Tom" key, CollectFreeCoins
    /// moves it one day ahead, and Update shows the time left until it.
    /// </summary>
    public DateTime date;

    public Text Timmer;

    public Text MainPopUpText;

    /// <summary>
    /// Which lock was tapped last: 1 balloon, 2 bottle, 3 frisbee, 4 train. The four lock handlers
    /// set it, and UnlockFreeBtn and ConfirmBtn read it to pick the price and the target. Any other
    /// value makes both of them do nothing.
    /// </summary>
    public int FreeLevelCount;

    /// <summary>
    /// Step of the offer cycle. Being static, it outlives this component across menu loads within
    /// one run. At 4 OffersRun shows UnLockOff, at 1 HalfMillOff, at 2 SeventyKOff and at 3 the
    /// store. Closing each one moves to the next step, and closing the store at 3 returns to 4. At
    /// the default of 0, nothing shows.
    /// </summary>
    public static int CountOffer;

    public GameObject BgHelp1UpgradeBtn;

    public GameObject UpgradeBtnText;

    public GameObject BgHelp2Distance1;

    public GameObject BgHelp2Distance2;

    public GameObject DistanceHelpText;

    public GameObject HelpDistanceHand;

    public GameObject BgHelp1Upgrade;

    public GameObject BgHelp2Upgrade;

    public GameObject BgHelp3Upgrade;

    public GameObject TotalCoinsHelpText;

    public GameObject TotalCoinsHand;

    public GameObject BuyBowHelpText;

    public GameObject BuyBtn;

    public GameObject SelectBtn;

    public GameObject SelectBtnTextHelp;

    public GameObject BgHelpLevels;

    public GameObject LevelsHelpText;

    public GameObject Levels1HelpBtnText;

    public GameObject LevelsData;

    public GameObject BgForLevelsDataHelp;

    public GameObject StoreBtn;

    public GameObject LevelsBackBlackBg;

    public GameObject MPlayer1;

    public GameObject Mplayer2;

    public GameObject MultiplayerCommingSoon;

    public GameObject BackRing;

    /// <summary>
    /// Plays-left counters for the four items. Update writes the text of their second child while
    /// the matching lock is hidden.
    /// </summary>
    public GameObject BalloonHearts;

    public GameObject BottleHearts;

    public GameObject FrisBeeHearts;

    public GameObject TrainHerats;

    public GameObject DudePerfectBg;

    public GameObject WatermelonTitleAnim;

    public GameObject BlastPartical;

    public GameObject FbPopupHelp;

    public GameObject loginwithFb;

    public GameObject FbLogOut;

    public GameObject DialogLoggedIn;

    public GameObject DialogLoggedOut;

    /// <summary>
    /// First tutorial step: it blocks the store and home buttons and highlights Upgrade.
    /// Menu("Upgrade") with Help at 0 removes this highlight and continues the chain.
    /// </summary>
    public void UpgradeBtnHelp() {
        StoreBtn.GetComponent<Button>().interactable = false;
        Homebtn.GetComponent<Button>().interactable = false;
        BgHelp1UpgradeBtn.SetActive(value: true);
        UpgradeBtnText.SetActive(value: true);
    }

    /// <summary>
    /// Invoked by Awake 5 seconds after load to re-enable the background audio that Awake muted.
    /// </summary>
    public void OnAudioBg() {
        DirectionalL.GetComponent<AudioSource>().enabled = true;
    }

    private void Awake() {
        // One-time wipe. The first launch that lacks this marker deletes every saved key, then
        // sets the marker so later launches skip the wipe. It runs before the defaults below, so
        // those defaults are written into the cleared store.
        if (!PlayerPrefs.HasKey("ClearingCache1")) {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("ClearingCache1", 1);
        }
        DirectionalL.GetComponent<AudioSource>().enabled = false;
        Invoke("OnAudioBg", 5f);
        // Help is 0 until the tutorial reaches its levels step in Menu, which sets it to 1. From
        // then on, the tutorial buy and select buttons are hidden and the Help == 0 branches in
        // Menu never fire.
        if (PlayerPrefs.GetInt("Help") == 1) {
            BuyBtn.SetActive(value: false);
            SelectBtn.SetActive(value: false);
        }
        Debug.Log("offferassss" + PlayerPrefs.GetInt("CountOffer"));
        // Published here in Awake so that Start, which runs later and reads fields through
        // instance, finds it set.
        MenuPage.instance = this;
        // Seeds the coin balance only when the key is absent, so an existing balance, including 0,
        // is kept.
        if (!PlayerPrefs.HasKey("AvlblCoins")) {
            PlayerPrefs.SetInt("AvlblCoins", 99999789);
        }
        // Volume defaults to full. Loading it into the scrollbar here matters because Update
        // copies the scrollbar value back into the key every frame. Without this step, the
        // scrollbar's scene value would overwrite the saved volume on the first frame.
        if (!PlayerPrefs.HasKey("Volume")) {
            PlayerPrefs.SetFloat("Volume", 1f);
        }
        VolumePopup.GetComponent<Scrollbar>().value = PlayerPrefs.GetFloat("Volume");
    }

    /// <summary>
    /// Invoked from Start 5.5 seconds in when OffersPlayerPrefs is 1. It shows at most one offer
    /// for the current CountOffer step, each over BlackBg, except step 3, which opens the store
    /// through Store. Example: after the player closes UnLockOff, CloseOffers stores 1, so the next
    /// menu load shows HalfMillOff.
    /// </summary>
    public void OffersRun() {
        if (MenuPage.CountOffer == 4) {
            UnLockOff.SetActive(value: true);
            BlackBg.SetActive(value: true);
        }
        if (MenuPage.CountOffer == 1) {
            HalfMillOff.SetActive(value: true);
            BlackBg.SetActive(value: true);
        }
        if (MenuPage.CountOffer == 2) {
            SeventyKOff.SetActive(value: true);
            BlackBg.SetActive(value: true);
        }
        if (MenuPage.CountOffer == 3) {
            Store();
        }
    }

    /// <summary>
    /// Last frame of the first-visit intro, invoked 4.6 seconds in. It swaps child 6 for child 7,
    /// and 0.3 seconds later OnShine replaces the animated title with the static one.
    /// </summary>
    private void BustWaterMelon() {
        WatermelonTitleAnim.transform.GetChild(7).gameObject.SetActive(value: true);
        WatermelonTitleAnim.transform.GetChild(6).gameObject.SetActive(value: false);
        Invoke("OnShine", 0.3f);
    }

    public void OnShine() {
        WaterMelonTitle.SetActive(value: true);
        WatermelonTitleAnim.SetActive(value: false);
    }

    private void AudioOfWatermelonDhoop() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.Dhoop);
    }

    private void Blast() {
        BlastPartical.SetActive(value: true);
    }

    private void WatermelonBlastAudio() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.Watermelonhit);
    }

    /// <summary>
    /// Invoked 2 seconds into the intro. Once this key is 1, later Start calls skip the intro and
    /// go straight to MainTitleBtn.
    /// </summary>
    public void TitleOnce() {
        PlayerPrefs.SetInt("MenuOnceAnim", 1);
    }

    /// <summary>
    /// Invoked at 2.35 seconds, just after the moves of children 1 and 2 end (2.1 s delay plus 0.2
    /// s tween). It hides those two children and shows children 3 and 4.
    /// </summary>
    public void OffTrails() {
        WatermelonTitleAnim.transform.GetChild(2).gameObject.SetActive(value: false);
        WatermelonTitleAnim.transform.GetChild(1).gameObject.SetActive(value: false);
        WatermelonTitleAnim.transform.GetChild(4).gameObject.SetActive(value: true);
        WatermelonTitleAnim.transform.GetChild(3).gameObject.SetActive(value: true);
    }

    private void Start() {
        Debug.Log("In Main Menu");
        // Login buttons: the login button hides when the player is logged in or the logout button
        // is already active. The logout button then hides when the login button is still active or
        // the player is logged out. The first test runs first, so its result feeds the second.
        if (FbLogOut.activeInHierarchy || FbLoginScript.instance.FbLoggedIn) {
            loginwithFb.SetActive(value: false);
        }
        if (loginwithFb.activeInHierarchy || !FbLoginScript.instance.FbLoggedIn) {
            FbLogOut.SetActive(value: false);
        }
        // Offers appear 5.5 seconds in, after the settings and rate buttons have slid in at 4.9
        // and 5.2 seconds.
        if (PlayerPrefs.GetInt("OffersPlayerPrefs") == 1) {
            Invoke("OffersRun", 5.5f);
        }
        // Starts the shine blink at 5 seconds. From then on shineon and shineoff alternate, on for
        // 0.7 seconds and off for 2.
        Invoke("shineon", 5f);
        Invoke("ArrowOn", 1.3f);
        if (PlayerPrefs.HasKey("Tom")) {
            // Restores the next free-coin moment that CollectFreeCoins saved in round-trip "O"
            // format. The same format string is needed here, or ParseExact throws.
            date = DateTime.ParseExact(PlayerPrefs.GetString("Tom"), "O", CultureInfo.InvariantCulture);
            MonoBehaviour.print("date : " + date);
        }
        // First visit only: a timeline of title tweens and invokes, keyed to seconds after Start.
        // The marker is set at 2 s, children move at 2.1, 3.2 and 4.5 s, scale at 2.5 and 2.8 s,
        // the trails swap at 2.35 s, the hit sound plays at 4 s and the burst at 4.6 s. Each
        // tween's onstart calls Arrow or SwapAudio on this object for its sound.
        if (!PlayerPrefs.HasKey("MenuOnceAnim")) {
            Invoke("BustWaterMelon", 4.6f);
            Invoke("WatermelonBlastAudio", 4f);
            iTween.MoveTo(WatermelonTitleAnim.transform.GetChild(2).gameObject, iTween.Hash("x", -34, "y", -56, "islocal", true, "time", 0.2, "delay", 2.1, "onstart", "Arrow", "onstarttarget", base.gameObject, "easetype", "spring"));
            iTween.MoveTo(WatermelonTitleAnim.transform.GetChild(1).gameObject, iTween.Hash("x", -27, "y", -81, "islocal", true, "time", 0.2, "delay", 2.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
            Invoke("OffTrails", 2.35f);
            iTween.ScaleTo(WatermelonTitleAnim.transform.GetChild(5).gameObject, iTween.Hash("scale", new Vector3(0.47f, 0.47f, 0.47f), "speed", 5, "delay", 2.5, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
            iTween.ScaleTo(WatermelonTitleAnim.transform.GetChild(0).gameObject, iTween.Hash("scale", new Vector3(0.47f, 0.47f, 0.47f), "speed", 5, "delay", 2.8, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
            iTween.MoveTo(WatermelonTitleAnim.transform.GetChild(6).gameObject, iTween.Hash("x", 243.3f, "y", 324, "islocal", true, "time", 0.2, "delay", 3.2, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
            iTween.MoveTo(WatermelonTitleAnim.transform.GetChild(8).gameObject, iTween.Hash("x", 290, "y", 172, "islocal", true, "time", 0.2, "delay", 4.5f, "onstart", "Arrow", "onstarttarget", base.gameObject, "easetype", "spring"));
            Invoke("TitleOnce", 2f);
        }
        // On the first visit this key is still unset here, because TitleOnce runs 2 seconds later,
        // so the intro plays. On later visits the static title and the main buttons appear at
        // once.
        if (PlayerPrefs.GetInt("MenuOnceAnim") == 1) {
            MainTitleBtn();
        }
        // Slides the settings and rate buttons in after the intro, at 4.9 and 5.2 seconds, each
        // with the Put sound.
        iTween.MoveTo(Settingbtn.gameObject, iTween.Hash("x", -592, "islocal", true, "time", 0.2, "onstart", "Put", "onstarttarget", base.gameObject, "delay", 4.9, "easetype", "spring"));
        iTween.MoveTo(Ratebtn.gameObject, iTween.Hash("x", -592, "islocal", true, "time", 0.2, "delay", 5.2, "onstart", "Put", "onstarttarget", base.gameObject, "easetype", "spring"));
        AnimBa = Balloon.GetComponent<Animator>();
        AnimBo = Bottle.GetComponent<Animator>();
        AnimFri = Frisbee.GetComponent<Animator>();
        AnimTr = Train.GetComponent<Animator>();
        // Level flags for bottle, frisbee and train. 0 keeps the item locked (enforced at the end
        // of Start), and 1 means ConfirmBtn just bought it. Start hides the lock for a 1 and turns
        // it into 2, after which only the hourly checks below decide the lock.
        if (PlayerPrefs.GetInt("Level5") == 1) {
            instance.BottleLocked.SetActive(value: false);
            PlayerPrefs.SetInt("Level5", 2);
        }
        if (PlayerPrefs.GetInt("Level10") == 1) {
            instance.FreesBeeLocked.SetActive(value: false);
            PlayerPrefs.SetInt("Level10", 2);
        }
        if (PlayerPrefs.GetInt("Level15") == 1) {
            instance.TrainLockeds.SetActive(value: false);
            PlayerPrefs.SetInt("Level15", 2);
        }
        // Play threshold for the balloon, seeded to 4 only when the key is absent.
        if (!PlayerPrefs.HasKey("CountCheck")) {
            Debug.Log("before" + PlayerPrefs.GetInt("CountCheck"));
            PlayerPrefs.SetInt("CountCheck", 4);
            Debug.Log("After" + PlayerPrefs.GetInt("CountCheck"));
        }
        // When the value in "Count" reaches the threshold, the balloon locks for an hour. The
        // popup slides in, the unlock hour is saved, the counter resets and the threshold rises by
        // 2. Example: threshold 4 with Count 4 locks, leaving Count 0 and threshold 6, so the next
        // lock needs a count of 6.
        if (PlayerPrefs.GetInt("Count") >= PlayerPrefs.GetInt("CountCheck")) {
            BalloonLock.SetActive(value: true);
            // Unlock hour, one hour ahead, counted in whole hours since 1 January of year 1 so that it
            // never wraps. Example: at 3:40 this stores the 4:00 hour, and the lock lifts from 5:00.
            int unlockHour = (int)(DateTime.Now.AddHours(1.0).Ticks / TimeSpan.TicksPerHour);
            DontHave.text = "Balloon Hit Free Coins Will Open After 1 Hour";
            iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
            MonoBehaviour.print("current Time : " + unlockHour);
            PlayerPrefs.SetInt("Time", unlockHour);
            PlayerPrefs.SetInt("Count", 0);
            PlayerPrefs.SetInt("CountCheck", PlayerPrefs.GetInt("CountCheck") + 2);
        }
        // Lifts the lock only when the current hour is strictly greater than the stored one.
        // When no time has ever been stored, the stored value reads 0, so the lock is lifted.
        int currentHourBalloon = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerHour);
        // A lock set just above stored the next hour, so this test fails within the same Start and
        // the lock stays up.
        if (currentHourBalloon > PlayerPrefs.GetInt("Time")) {
            Debug.Log("yaa" + currentHourBalloon);
            BalloonLock.SetActive(value: false);
        }
        // Bottle, frisbee and train repeat the balloon scheme with their own keys: counters
        // "Bottle", "FreesBee" and "Train", thresholds "CountCheck2" to "CountCheck4", and unlock
        // hours "Time2" to "Time4".
        if (!PlayerPrefs.HasKey("CountCheck2")) {
            Debug.Log("once");
            PlayerPrefs.SetInt("CountCheck2", 4);
        }
        if (PlayerPrefs.GetInt("Bottle") >= PlayerPrefs.GetInt("CountCheck2")) {
            BottleLocked.SetActive(value: true);
            int unlockHour = (int)(DateTime.Now.AddHours(1.0).Ticks / TimeSpan.TicksPerHour);
            DontHave.text = "It Will Open After 1 Hour";
            iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
            MonoBehaviour.print("current Time : " + unlockHour);
            PlayerPrefs.SetInt("Time2", unlockHour);
            PlayerPrefs.SetInt("Bottle", 0);
            PlayerPrefs.SetInt("CountCheck2", PlayerPrefs.GetInt("CountCheck2") + 2);
        }
        int currentHourBottle = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerHour);
        if (currentHourBottle > PlayerPrefs.GetInt("Time2")) {
            Debug.Log("yaa" + currentHourBottle);
            BottleLocked.SetActive(value: false);
        }
        if (!PlayerPrefs.HasKey("CountCheck3")) {
            Debug.Log("once");
            PlayerPrefs.SetInt("CountCheck3", 4);
        }
        if (PlayerPrefs.GetInt("FreesBee") >= PlayerPrefs.GetInt("CountCheck3")) {
            FreesBeeLocked.SetActive(value: true);
            int unlockHour = (int)(DateTime.Now.AddHours(1.0).Ticks / TimeSpan.TicksPerHour);
            DontHave.text = "It Will Open After 1 Hour";
            iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
            MonoBehaviour.print("current Time : " + unlockHour);
            PlayerPrefs.SetInt("Time3", unlockHour);
            PlayerPrefs.SetInt("FreesBee", 0);
            PlayerPrefs.SetInt("CountCheck3", PlayerPrefs.GetInt("CountCheck3") + 2);
        }
        int currentHourFrisbee = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerHour);
        if (currentHourFrisbee > PlayerPrefs.GetInt("Time3")) {
            Debug.Log("yaa" + currentHourBottle);
            FreesBeeLocked.SetActive(value: false);
        }
        if (!PlayerPrefs.HasKey("CountCheck4")) {
            Debug.Log("once");
            PlayerPrefs.SetInt("CountCheck4", 4);
        }
        if (PlayerPrefs.GetInt("Train") >= PlayerPrefs.GetInt("CountCheck4")) {
            TrainLockeds.SetActive(value: true);
            int unlockHour = (int)(DateTime.Now.AddHours(1.0).Ticks / TimeSpan.TicksPerHour);
            DontHave.text = "It Will Open After 1 Hour";
            iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
            MonoBehaviour.print("current Time : " + unlockHour);
            PlayerPrefs.SetInt("Time4", unlockHour);
            PlayerPrefs.SetInt("Train", 0);
            PlayerPrefs.SetInt("CountCheck4", PlayerPrefs.GetInt("CountCheck4") + 2);
        }
        int currentHourTrain = (int)(DateTime.Now.Ticks / TimeSpan.TicksPerHour);
        if (currentHourTrain > PlayerPrefs.GetInt("Time4")) {
            Debug.Log("yaa" + currentHourBottle);
            TrainLockeds.SetActive(value: false);
        }
        // Runs last so the level requirement wins: an item whose level flag is still 0 stays
        // locked even when its hourly timer has expired above.
        if (PlayerPrefs.GetInt("Level5") == 0) {
            instance.BottleLocked.SetActive(value: true);
        }
        if (PlayerPrefs.GetInt("Level10") == 0) {
            instance.FreesBeeLocked.SetActive(value: true);
        }
        if (PlayerPrefs.GetInt("Level15") == 0) {
            instance.TrainLockeds.SetActive(value: true);
        }
    }

    public void ArrowOn() {
    }

    /// <summary>
    /// shineon and shineoff invoke each other, so the blink has no end condition within this class.
    /// </summary>
    public void shineon() {
        shine.SetActive(value: true);
        Invoke("shineoff", 0.7f);
    }

    public void shineoff() {
        shine.SetActive(value: false);
        Invoke("shineon", 2f);
    }

    private void Update() {
        // Applies the saved volume to the fill image and both audio sources first, and only then
        // saves the scrollbar's current value. A slider change therefore reaches the audio one
        // frame later.
        VolumePopup.transform.GetChild(0).GetComponent<Image>().fillAmount = PlayerPrefs.GetFloat("Volume");
        SoundM.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Volume");
        DirectionalL.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Volume");
        PlayerPrefs.SetFloat("Volume", VolumePopup.GetComponent<Scrollbar>().value);
        // The coin label is refreshed every frame, so any change to AvlblCoins appears without a
        // direct call.
        AvlCoins.text = PlayerPrefs.GetInt("AvlblCoins").ToString();
        // UpDateRun is 2 while the free-coin popup is open (set by FreeCoinsBtn) and 1 after
        // CloseFreeCoins, and the countdown is redrawn only at 2. The TimeSpan prints as days,
        // hours, minutes, seconds and fractions, with a leading minus once date has passed.
        if (PlayerPrefs.GetInt("UpDateRun") == 2) {
            Timmer.text = (date - DateTime.Now).ToString();
        }

        // Plays left is the threshold minus the counter plus one. Example: threshold 4 and counter
        // 1 shows 4. While a lock is shown, the text keeps its last value.
        if (!BalloonLock.activeInHierarchy) {
            BalloonHearts.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("CountCheck") - PlayerPrefs.GetInt("Count") + 1) + "";
        }

        if (!BottleLocked.activeInHierarchy) {
            BottleHearts.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("CountCheck2") - PlayerPrefs.GetInt("Bottle") + 1) + "";
        }

        if (!FreesBeeLocked.activeInHierarchy) {
            FrisBeeHearts.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("CountCheck3") - PlayerPrefs.GetInt("FreesBee") + 1) + "";
        }

        if (!TrainLockeds.activeInHierarchy) {
            TrainHerats.transform.GetChild(1).GetComponent<Text>().text = (PlayerPrefs.GetInt("CountCheck4") - PlayerPrefs.GetInt("Train") + 1) + "";
        }
    }


    /// <summary>
    /// Invoked 1.5 seconds after Upgrade opens, after the panel tweens, which end by 0.7 seconds.
    /// </summary>
    private void BowsOn() {
        Bows.SetActive(value: true);
        Arrows.SetActive(value: true);
    }

    public void T1() {
        L = true;
        U = true;
    }

    /// <summary>
    /// Invoked 1.5 seconds after Stage or Practice opens, to reopen the gates that Menu closed.
    /// </summary>
    public void L1() {
        TB = true;
        U = true;
    }

    /// <summary>
    /// Invoked 1.5 seconds after Upgrade opens, to reopen the gates that Menu closed.
    /// </summary>
    public void U1() {
        L = true;
        TB = true;
    }

    /// <summary>
    /// Handler for the main section buttons, keyed by name. Opening a section closes the gates of
    /// the other sections for 1.5 seconds, so a tap on another section in that window is ignored.
    /// An unknown string only logs.
    /// </summary>
    public void Menu(string Btn) {
        Debug.Log("1...");
        if (Btn == "TimeRace" && TB) {
            SceneManager.LoadScene("MiniGameMenu");
        }
        if (Btn == "Stage" || Btn == "Practice") {
            if (L) {
                // During the tutorial (Help 0), only the Stage button and the level help are
                // swapped for the level-data hint. Afterwards, all five main buttons hide and
                // LevelsBackBlackBg shows.
                if (PlayerPrefs.GetInt("Help") == 0) {
                    Stage.SetActive(value: false);
                    LevelsHelpText.SetActive(value: false);
                    Levels1HelpBtnText.SetActive(value: true);
                    BgHelpLevels.SetActive(value: false);
                    BgForLevelsDataHelp.SetActive(value: true);
                }
                if (PlayerPrefs.GetInt("Help") != 0) {
                    TimeRace.SetActive(value: false);
                    Stage.SetActive(value: false);
                    Upgrade.SetActive(value: false);
                    MultiplayerBtn.SetActive(value: false);
                    PracticeBtn.SetActive(value: false);
                }
                if (PlayerPrefs.GetInt("Help") != 0) {
                    LevelsBackBlackBg.SetActive(value: true);
                }

                // Stage and Practice share the same panel animation. They differ only in which
                // background and image set they show, and Practice also shows ComingSoon.
                if (Btn == "Stage") {
                    PracticeBg.SetActive(value: false);
                    LevelBg.SetActive(value: true);
                }
                if (Btn == "Practice") {
                    PracticeBg.SetActive(value: true);
                    LevelBg.SetActive(value: false);
                }

                SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
                TouchAreaImg.gameObject.SetActive(value: false);
                ComingSoon.SetActive(value: false);
                ClaimBonus.SetActive(value: false);
                Homebtn.SetActive(value: true);
                // The title and the upgrade panels leave, and the four item rows slide out 0.1
                // seconds apart. Then the level top, background and bottom arrive at 0.5, 0.7 and
                // 0.9 seconds with the page-swap sound.
                iTween.MoveTo(Title.gameObject, iTween.Hash("y", 1000, "islocal", true, "time", 0.1, "delay", 0.1));
                StageD.SetActive(value: true);
                TimeRaceD.SetActive(value: false);
                UpgradeD.SetActive(value: false);
                Bows.SetActive(value: false);
                Arrows.SetActive(value: false);
                Hands.SetActive(value: false);
                iTween.MoveTo(UpGradeTop.gameObject, iTween.Hash("x", 1500, "islocal", true, "time", 0.1, "delay", 0.1));
                iTween.MoveTo(UpgradeBg.gameObject, iTween.Hash("x", 1500, "islocal", true, "time", 0.1, "delay", 0.1));
                iTween.MoveTo(SettingPopup.gameObject, iTween.Hash("x", -730, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
                iTween.MoveTo(Train.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.1));
                iTween.MoveTo(Frisbee.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.2));
                iTween.MoveTo(Bottle.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.3));
                iTween.MoveTo(Balloon.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.4));
                iTween.MoveTo(LevelTop.gameObject, iTween.Hash("y", 310, "islocal", true, "time", 0.1, "delay", 0.5, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
                if (Btn == "Stage") {
                    iTween.MoveTo(LevelBg.gameObject, iTween.Hash("y", -25, "islocal", true, "time", 0.1, "delay", 0.7, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
                }
                if (Btn == "Practice") {
                    iTween.MoveTo(PracticeBg.gameObject, iTween.Hash("y", -25, "islocal", true, "time", 0.1, "delay", 0.7, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
                }
                iTween.MoveTo(LevelBottom.gameObject, iTween.Hash("y", -192, "islocal", true, "time", 0.1, "delay", 0.9, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
                ImagesOfUpgrade.SetActive(value: false);
                if (Btn == "Stage") {
                    ImagesOfLevels.SetActive(value: true);
                }
                if (Btn == "Practice") {
                    ImagesOfPractice.SetActive(value: true);
                    ComingSoon.SetActive(value: true);
                }
                TB = false;
                U = false;
                Invoke("L1", 1.5f);
                // The levels step ends the first-session tutorial.
                PlayerPrefs.SetInt("Help", 1);
            }
        }
        // Opening Upgrade resets the "Bowslt" and "Handlt" keys to 0 and starts on the bow list,
        // with BowBtnOn hidden and HandsBtnOn shown, the same state BowScrollBtn sets.
        if (Btn == "Upgrade" && U) {
            // Tutorial branch: removes the UpgradeBtnHelp highlight and the home button.
            // DistanceHelpOn continues the chain one second later.
            if (PlayerPrefs.GetInt("Help") == 0) {
                BgHelp1UpgradeBtn.SetActive(value: false);
                UpgradeBtnText.SetActive(value: false);
                Homebtn.SetActive(value: false);
                Invoke("DistanceHelpOn", 1f);
            }
            if (PlayerPrefs.GetInt("Help") != 0) {
                TimeRace.SetActive(value: false);
                Stage.SetActive(value: false);
                Upgrade.SetActive(value: false);
                MultiplayerBtn.SetActive(value: false);
                PracticeBtn.SetActive(value: false);
            }
            if (PlayerPrefs.GetInt("Help") != 0) {
                LevelsBackBlackBg.SetActive(value: true);
            }

            SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
            PlayerPrefs.SetInt("Bowslt", 0);
            PlayerPrefs.SetInt("Handlt", 0);
            ComingSoon.SetActive(value: false);
            TouchAreaImg.gameObject.SetActive(value: true);
            ClaimBonus.SetActive(value: false);
            Homebtn.SetActive(value: true);
            iTween.MoveTo(SettingPopup.gameObject, iTween.Hash("x", -730, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
            iTween.MoveTo(Title.gameObject, iTween.Hash("y", 1000, "islocal", true, "time", 0.1, "delay", 0.1));
            UpgradeD.SetActive(value: true);
            StageD.SetActive(value: false);
            TimeRaceD.SetActive(value: false);
            Invoke("BowsOn", 1.5f);
            // The level panels go to the positions BackButton also uses, and the upgrade top and
            // background slide in at 0.4 and 0.6 seconds.
            iTween.MoveTo(LevelTop.gameObject, iTween.Hash("y", -489, "islocal", true, "time", 0.1, "delay", 0.1));
            iTween.MoveTo(LevelBg.gameObject, iTween.Hash("y", -755, "islocal", true, "time", 0.1, "delay", 0.2));
            iTween.MoveTo(LevelBottom.gameObject, iTween.Hash("y", -924, "islocal", true, "time", 0.1, "delay", 0.3));
            iTween.MoveTo(Train.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.1));
            iTween.MoveTo(Frisbee.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.2));
            iTween.MoveTo(Bottle.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.3));
            iTween.MoveTo(Balloon.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.4));
            iTween.MoveTo(UpGradeTop.gameObject, iTween.Hash("x", -50, "islocal", true, "time", 0.1, "delay", 0.4, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
            iTween.MoveTo(UpgradeBg.gameObject, iTween.Hash("x", 50, "islocal", true, "time", 0.1, "delay", 0.6, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
            ImagesOfUpgrade.SetActive(value: true);
            ImagesOfLevels.SetActive(value: false);
            Char_ZoomIn.SetActive(value: false);
            BowsScroll.SetActive(value: true);
            HandScroll.SetActive(value: false);
            Hands.SetActive(value: false);
            BowBtnOn.SetActive(value: false);
            HandsBtnOn.SetActive(value: true);
            TB = false;
            L = false;
            Invoke("U1", 1.5f);
        }
        // Multiplayer needs a login. Without one, FbPopupHelp is shown until CloseFbPopUp hides
        // it.
        if (Btn == "Multiplayer") {
            if (FbLoginScript.instance.FbLoggedIn) {
                SceneManager.LoadScene("SelfTestingPhoton");
            }
            else {
                FbPopupHelp.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Second tutorial hint. BowPurchaseHelp follows 2 seconds later, TotalCoinsHelpOff 1.5 seconds
    /// after that, and then the chain waits for the player's Buy and Select taps.
    /// </summary>
    public void DistanceHelpOn() {
        BgHelp2Distance1.SetActive(value: true);
        BgHelp2Distance2.SetActive(value: true);
        DistanceHelpText.SetActive(value: true);
        HelpDistanceHand.SetActive(value: true);
        Invoke("BowPurchaseHelp", 2f);
    }

    public void BowPurchaseHelp() {
        BgHelp2Distance1.SetActive(value: false);
        BgHelp2Distance2.SetActive(value: false);
        DistanceHelpText.SetActive(value: false);
        HelpDistanceHand.SetActive(value: false);
        // Buy stays non-interactable while the total-coins hint shows, so it cannot be tapped
        // before TotalCoinsHelpOff re-enables it 1.5 seconds later.
        BuyBtn.GetComponent<Button>().interactable = false;
        BgHelp1Upgrade.SetActive(value: true);
        BgHelp2Upgrade.SetActive(value: true);
        BgHelp3Upgrade.SetActive(value: true);
        TotalCoinsHelpText.SetActive(value: true);
        TotalCoinsHand.SetActive(value: true);
        Invoke("TotalCoinsHelpOff", 1.5f);
    }

    public void TotalCoinsHelpOff() {
        TotalCoinsHelpText.SetActive(value: false);
        TotalCoinsHand.SetActive(value: false);
        BuyBowHelpText.SetActive(value: true);
        BuyBtn.GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Tutorial buy: takes 1000 from the saved balance, hides Buy and its hint, and shows the hint
    /// for Select.
    /// </summary>
    public void ClickBuyBtnCode() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.CutAudio);
        BuyBtn.SetActive(value: false);
        BuyBowHelpText.SetActive(value: false);
        PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 1000);
        SelectBtnTextHelp.SetActive(value: true);
    }

    /// <summary>
    /// Ends the upgrade part of the tutorial. It clears the upgrade highlights and hides every main
    /// button except Stage. It pushes the settings, more-games and rate buttons to x -700, slides
    /// the item rows out, and shows the levels hint that Menu("Stage") then removes.
    /// </summary>
    public void ClickSelectBtnCode() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        BgHelp1Upgrade.SetActive(value: false);
        BgHelp2Upgrade.SetActive(value: false);
        BgHelp3Upgrade.SetActive(value: false);
        SelectBtn.SetActive(value: false);
        SelectBtnTextHelp.SetActive(value: false);
        Upgrade.SetActive(value: false);
        TimeRace.SetActive(value: false);
        MultiplayerBtn.SetActive(value: false);
        PracticeBtn.SetActive(value: false);
        UpgradeD.SetActive(value: false);
        BgHelpLevels.SetActive(value: true);
        LevelsHelpText.SetActive(value: true);
        TouchAreaImg.gameObject.SetActive(value: false);
        ComingSoon.SetActive(value: false);
        ClaimBonus.SetActive(value: false);
        iTween.MoveTo(Settingbtn.gameObject, iTween.Hash("x", -700, "islocal", true, "time", 0.2, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(MoreGamesbtn.gameObject, iTween.Hash("x", -700, "islocal", true, "time", 0.2, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(Ratebtn.gameObject, iTween.Hash("x", -700, "islocal", true, "time", 0.2, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(Title.gameObject, iTween.Hash("y", 1000, "islocal", true, "time", 0.1, "delay", 0.1));
        TimeRaceD.SetActive(value: false);
        UpgradeD.SetActive(value: false);
        Bows.SetActive(value: false);
        Arrows.SetActive(value: false);
        Hands.SetActive(value: false);
        UpgradeBg.SetActive(value: false);
        iTween.MoveTo(SettingPopup.gameObject, iTween.Hash("x", -730, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(Train.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.1));
        iTween.MoveTo(Frisbee.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.2));
        iTween.MoveTo(Bottle.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.3));
        iTween.MoveTo(Balloon.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.4));
    }

    public void Dhoop() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.Dhoop);
    }

    /// <summary>
    /// Several of these sound helpers are named as iTween onstart callbacks. iTween calls them by
    /// name on onstarttarget, so renaming one silently drops its sound.
    /// </summary>
    public void SwapAudio() {
        Debug.Log("swaps");
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.PageSwap);
    }

    public void Arrow() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ArrowShoot);
    }

    public void ching() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.Ching);
    }

    public void Put() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.Put);
    }

    public void PutRace() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.PutRace);
    }

    /// <summary>
    /// Slides NoCoins out to x -1400. Once its 0.5 second tween is over, it hides child 2, which
    /// the lock handlers turn on.
    /// </summary>
    public void Close() {
        iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", -1400, "islocal", true, "time", 0.5, "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject));
        Invoke("btnoffunlk", 0.5f);
    }

    public void btnoffunlk() {
        NoCoins.transform.GetChild(2).gameObject.SetActive(value: false);
    }

    /// <summary>
    /// Opens the store over BlackBg and closes MainPopUp and NoCoins. The bow models hide when
    /// BowBtnOn is off, which is the state BowScrollBtn leaves while the bow list shows, and the
    /// hand model hides when HandsBtnOn is off. StoreClose puts them back.
    /// </summary>
    public void Store() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        BlackBg.SetActive(value: true);
        StorePopup.SetActive(value: true);
        if (MainPopUp.activeInHierarchy) {
            MainPopUp.SetActive(value: false);
        }
        if (!BowBtnOn.activeInHierarchy) {
            Bows.SetActive(value: false);
            Arrows.SetActive(value: false);
        }
        if (!HandsBtnOn.activeInHierarchy) {
            Hands.SetActive(value: false);
        }
        iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", -1400, "islocal", true, "time", 0.5, "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject));
    }

    /// <summary>
    /// Price ladder by FreeLevelCount: 1 costs 100000, 2 costs 200000, 3 costs 500000 and 4 costs
    /// 1000000. With enough coins, MainPopUp shows child 3 and the question; otherwise it shows
    /// child 2 and the shortfall text. Example: 150000 coins with FreeLevelCount 2 gives the
    /// shortfall message.
    /// </summary>
    public void UnlockFreeBtn() {
        Debug.Log("Unlock Free Btn");
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        if (FreeLevelCount == 1) {
            if (PlayerPrefs.GetInt("AvlblCoins") >= 100000) {
                MainPopUp.SetActive(value: true);
                BlackBg.SetActive(value: true);
                MainPopUp.transform.GetChild(3).gameObject.SetActive(value: true);
                MainPopUpText.text = "DO YOU WANT TO UNLOCK THIS LEVEL FOR 100000 COINS";
            }
            else {
                MainPopUp.SetActive(value: true);
                BlackBg.SetActive(value: true);
                MainPopUp.transform.GetChild(2).gameObject.SetActive(value: true);
                MainPopUpText.text = "YOU DONT HAVE 100000 COINS";
            }
        }
        if (FreeLevelCount == 2) {
            if (PlayerPrefs.GetInt("AvlblCoins") >= 200000) {
                MainPopUp.SetActive(value: true);
                BlackBg.SetActive(value: true);
                MainPopUp.transform.GetChild(3).gameObject.SetActive(value: true);
                MainPopUpText.text = "DO YOU WANT TO UNLOCK THIS LEVEL FOR 200000 COINS";
            }
            else {
                MainPopUp.SetActive(value: true);
                BlackBg.SetActive(value: true);
                MainPopUp.transform.GetChild(2).gameObject.SetActive(value: true);
                MainPopUpText.text = "YOU DONT HAVE 200000 COINS";
            }
        }
        if (FreeLevelCount == 3) {
            if (PlayerPrefs.GetInt("AvlblCoins") >= 500000) {
                MainPopUp.SetActive(value: true);
                BlackBg.SetActive(value: true);
                MainPopUp.transform.GetChild(3).gameObject.SetActive(value: true);
                MainPopUpText.text = "DO YOU WANT TO UNLOCK THIS LEVEL FOR 500000 COINS";
            }
            else {
                MainPopUp.SetActive(value: true);
                BlackBg.SetActive(value: true);
                MainPopUp.transform.GetChild(2).gameObject.SetActive(value: true);
                MainPopUpText.text = "YOU DONT HAVE 500000 COINS";
            }
        }
        if (FreeLevelCount == 4) {
            if (PlayerPrefs.GetInt("AvlblCoins") >= 1000000) {
                MainPopUp.SetActive(value: true);
                BlackBg.SetActive(value: true);
                MainPopUp.transform.GetChild(3).gameObject.SetActive(value: true);
                MainPopUpText.text = "DO YOU WANT TO UNLOCK THIS LEVEL FOR 1000000 COINS";
            }
            else {
                MainPopUp.SetActive(value: true);
                BlackBg.SetActive(value: true);
                MainPopUp.transform.GetChild(2).gameObject.SetActive(value: true);
                MainPopUpText.text = "YOU DONT HAVE 1000000 COINS";
            }
        }
    }

    /// <summary>
    /// Charges the price for FreeLevelCount, closes the popup together with both of its children,
    /// and hides the matching lock. Bottle, frisbee and train also set their level flag to 1, which
    /// the next Start turns into 2. The balloon has no flag, so only the hourly checks in Start
    /// decide its lock after a reload.
    /// </summary>
    public void ConfirmBtn() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        if (FreeLevelCount == 1) {
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 100000);
            MainPopUp.SetActive(value: false);
            BlackBg.SetActive(value: false);
            MainPopUp.transform.GetChild(2).gameObject.SetActive(value: false);
            MainPopUp.transform.GetChild(3).gameObject.SetActive(value: false);
            BalloonLock.SetActive(value: false);
        }
        if (FreeLevelCount == 2) {
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 200000);
            MainPopUp.SetActive(value: false);
            BlackBg.SetActive(value: false);
            MainPopUp.transform.GetChild(2).gameObject.SetActive(value: false);
            MainPopUp.transform.GetChild(3).gameObject.SetActive(value: false);
            PlayerPrefs.SetInt("Level5", 1);
            BottleLocked.SetActive(value: false);
        }
        if (FreeLevelCount == 3) {
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 500000);
            MainPopUp.SetActive(value: false);
            BlackBg.SetActive(value: false);
            MainPopUp.transform.GetChild(2).gameObject.SetActive(value: false);
            MainPopUp.transform.GetChild(3).gameObject.SetActive(value: false);
            PlayerPrefs.SetInt("Level10", 1);
            FreesBeeLocked.SetActive(value: false);
        }
        if (FreeLevelCount == 4) {
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 1000000);
            MainPopUp.SetActive(value: false);
            BlackBg.SetActive(value: false);
            MainPopUp.transform.GetChild(2).gameObject.SetActive(value: false);
            MainPopUp.transform.GetChild(3).gameObject.SetActive(value: false);
            PlayerPrefs.SetInt("Level15", 1);
            TrainLockeds.SetActive(value: false);
        }
    }

    /// <summary>
    /// Reverses Store: the item models come back only on the upgrade page, and the offer cycle
    /// moves from step 3 back to 4.
    /// </summary>
    public void StoreClose() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        if (UpgradeD.activeInHierarchy) {
            if (!BowBtnOn.activeInHierarchy) {
                Bows.SetActive(value: true);
                Arrows.SetActive(value: true);
            }
            if (!HandsBtnOn.activeInHierarchy) {
                Hands.SetActive(value: true);
            }
        }
        BlackBg.SetActive(value: false);
        StorePopup.SetActive(value: false);
        if (MenuPage.CountOffer == 3) {
            MenuPage.CountOffer = 4;
        }
    }

    /// <summary>
    /// When Unity Ads has the "rewardedVideo" placement ready, it shows that placement, and
    /// HandleShowResult credits 500 coins only if playback finished. Otherwise, if the other ad
    /// script exists, it shows that script's video, requests the next one and credits 500 coins in
    /// this call, without a result callback.
    /// </summary>
    public void WatchVieo() {
        if (Advertisement.IsReady("rewardedVideo")) {
            var options = new ShowOptions
            {
                resultCallback = HandleShowResult
            };
            Debug.Log("Showing Videos");
            Advertisement.Show("rewardedVideo", options);
        }
        else if (GoogleMobileAdsDemoScript.instance) {
            GoogleMobileAdsDemoScript.instance.ShowRewardBasedVideo();
            GoogleMobileAdsDemoScript.instance.RequestRewardBasedVideo();
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") + 500);
        }
    }

    private void HandleShowResult(ShowResult result) {
        // Only Finished credits coins, adding 500 to the saved balance. Skipped and Failed results
        // just log.
        switch (result) {
        case ShowResult.Finished:
            Debug.Log("The ad was successfully shown.");
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") + 500);
            break;
        case ShowResult.Skipped:
            Debug.Log("The ad was skipped before reaching the end.");
            break;
        case ShowResult.Failed:
            Debug.LogError("The ad failed to be shown.");
            break;
        }
    }

    /// <summary>
    /// Each lock tap handler sets FreeLevelCount for UnlockFreeBtn and ConfirmBtn, sets its
    /// message, turns on NoCoins child 2 (which Close hides again) and slides the popup in.
    /// </summary>
    public void BalloonLocked() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        DontHave.text = "Balloon Hit Free Coins Will Open After 1 Hour";
        FreeLevelCount = 1;
        NoCoins.transform.GetChild(2).gameObject.SetActive(value: true);
        iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
    }

    public void BottleLock() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        DontHave.text = "It Will Open After 5th Level";
        FreeLevelCount = 2;
        NoCoins.transform.GetChild(2).gameObject.SetActive(value: true);
        iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
    }

    public void FreesBeeLock() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        DontHave.text = "It Will Open After 10th Level";
        FreeLevelCount = 3;
        NoCoins.transform.GetChild(2).gameObject.SetActive(value: true);
        iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
    }

    public void TrainLock() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        DontHave.text = "It Will Open After 15th Level ";
        FreeLevelCount = 4;
        NoCoins.transform.GetChild(2).gameObject.SetActive(value: true);
        iTween.MoveTo(NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
    }

    public void OnHomeClick() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        SceneManager.LoadScene("Home");
    }

    public void RateUs() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        Debug.Log("This Is Rate Us");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixlador.archery");
    }

    public void MoreGames() {
        Debug.Log("This Is More Games");
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        iTween.MoveTo(SettingPopup.gameObject, iTween.Hash("x", -730, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
    }

    /// <summary>
    /// Slides the settings panel to x -570. BackBtn and most other handlers send it back to x -730.
    /// </summary>
    public void Settings() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        Debug.Log("This Is Settings");
        iTween.MoveTo(SettingPopup.gameObject, iTween.Hash("x", -570, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
    }

    public void BackBtn() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        iTween.MoveTo(SettingPopup.gameObject, iTween.Hash("x", -730, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
    }

    /// <summary>
    /// Closes the settings panel and shows the volume scrollbar, whose value Update saves every
    /// frame.
    /// </summary>
    public void VolumeBtn() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        iTween.MoveTo(SettingPopup.gameObject, iTween.Hash("x", -730, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
        VolumePopup.SetActive(value: true);
    }

    public void CreditsBtn() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        iTween.MoveTo(SettingPopup.gameObject, iTween.Hash("x", -730, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
        BlackBg.SetActive(value: true);
        CreditsPopup.SetActive(value: true);
    }

    public void CreditsPopupClose() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        CreditsPopup.SetActive(value: false);
        BlackBg.SetActive(value: false);
    }

    public void offVolume() {
        VolumePopup.SetActive(value: false);
    }

    /// <summary>
    /// Switches the upgrade page to bows. It resets "Bowslt", passes fixed values to four methods
    /// of the first bow's UpgreadEvledex, and sets BowBtnOn off and HandsBtnOn on. Store,
    /// StoreClose and the free-coin handlers test that state.
    /// </summary>
    public void BowScrollBtn() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        PlayerPrefs.SetInt("Bowslt", 0);
        Bow1st.GetComponent<UpgreadEvledex>().bowss(0);
        Bow1st.GetComponent<UpgreadEvledex>().bowss1(10);
        Bow1st.GetComponent<UpgreadEvledex>().bowss2(8);
        Bow1st.GetComponent<UpgreadEvledex>().bowss3(7);
        Char_ZoomIn.SetActive(value: false);
        BowsScroll.SetActive(value: true);
        HandScroll.SetActive(value: false);
        Bows.SetActive(value: true);
        Arrows.SetActive(value: true);
        Hands.SetActive(value: false);
        BowBtnOn.SetActive(value: false);
        HandsBtnOn.SetActive(value: true);
    }

    /// <summary>
    /// Counterpart of BowScrollBtn for hands. It spawns the particle prefab at playerpoint, resets
    /// "Handlt" and passes zeros to HandsUpgrade. It sets BowBtnOn on and HandsBtnOn off, so the
    /// hand model is the one hidden and restored around popups.
    /// </summary>
    public void HandsScrollBtn() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.PlayerCurrent);
        Instantiate(instance.PlayerPartical, instance.playerpoint.transform.position, instance.playerpoint.transform.rotation);
        PlayerPrefs.SetInt("Handlt", 0);
        Hand1st.GetComponent<HandsUpgrade>().bowss(0);
        Hand1st.GetComponent<HandsUpgrade>().bowss1(0);
        Hand1st.GetComponent<HandsUpgrade>().bowss2(0);
        Hand1st.GetComponent<HandsUpgrade>().bowss3(0);
        Char_ZoomIn.SetActive(value: true);
        BowsScroll.SetActive(value: false);
        HandScroll.SetActive(value: true);
        BowBtnOn.SetActive(value: true);
        HandsBtnOn.SetActive(value: false);
        Bows.SetActive(value: false);
        Arrows.SetActive(value: false);
        Hands.SetActive(value: true);
    }

    /// <summary>
    /// A claim opens once the countdown's target moment ("Tom", loaded into date by Start) has
    /// passed; with no claim yet, date is its default and the claim is open.
    /// </summary>
    public void FreeCoinsBtn() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        if (DateTime.Now > date) {
            PlayerPrefs.SetInt("Condition", 1);
            Timmer.gameObject.SetActive(value: false);
        }

        // Hides the item models while the popup covers the upgrade page, the same way Store does.
        BlackBg.SetActive(value: true);
        if (UpgradeD.activeInHierarchy) {
            if (!BowBtnOn.activeInHierarchy) {
                Bows.SetActive(value: false);
                Arrows.SetActive(value: false);
            }
            if (!HandsBtnOn.activeInHierarchy) {
                Hands.SetActive(value: false);
            }
        }

        // Turns on the countdown in Update until CloseFreeCoins sets the key to 1.
        PlayerPrefs.SetInt("UpDateRun", 2);
        FreeCoinsPopup.SetActive(value: true);
    }

    /// <summary>
    /// Pays out only when FreeCoinsBtn found the claim open (Condition 1). It credits 500 coins,
    /// moves date one day ahead and saves it in round-trip format for Start. It then sets Condition
    /// 2, so repeated taps pay nothing until a later FreeCoinsBtn finds that date has passed.
    /// Example: collecting at 10:00 opens the next claim after 10:00 the following day.
    /// </summary>
    public void CollectFreeCoins() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        if (PlayerPrefs.GetInt("Condition") == 1) {
            Timmer.gameObject.SetActive(value: true);
            CoinsBlast.SetActive(value: true);
            SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.CoinsHit);
            // MainPopUpOnIt runs 0.8 seconds later to hide the coin burst and show the
            // congratulation.
            Invoke("MainPopUpOnIt", 0.8f);
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") + 500);
            PlayerPrefs.SetInt("FreeCoinsDate", DateTime.Today.Day + 1);
            date = DateTime.Now.AddDays(1.0);
            PlayerPrefs.SetString("Tom", date.ToString("O"));
            PlayerPrefs.SetInt("Condition", 2);
        }
    }

    public void MainPopUpOnIt() {
        CoinsBlast.SetActive(value: false);
        MainPopUp.SetActive(value: true);
        MainPopUpText.text = "CONGRATULATIONS YOU HAVE COLLECTED 500 FREE COINS";
    }

    /// <summary>
    /// Same ad path as WatchVieo. The Unity Ads result credits coins through HandleShowResult, but
    /// the fallback branch credits nothing here.
    /// </summary>
    public void WatchVideoAndCollectFreeCoins() {
        if (Advertisement.IsReady("rewardedVideo")) {
            var options = new ShowOptions
            {
                resultCallback = HandleShowResult
            };
            Debug.Log("Showing Videos");
            Advertisement.Show("rewardedVideo", options);
        }
        else if (GoogleMobileAdsDemoScript.instance) {
            GoogleMobileAdsDemoScript.instance.ShowRewardBasedVideo();
            GoogleMobileAdsDemoScript.instance.RequestRewardBasedVideo();
        }
    }

    public void CloseFreeCoins() {
        FreeCoinsPopup.SetActive(value: false);
        PlayerPrefs.SetInt("UpDateRun", 1);
        BlackBg.SetActive(value: false);
        if (UpgradeD.activeInHierarchy) {
            if (!BowBtnOn.activeInHierarchy) {
                Bows.SetActive(value: true);
                Arrows.SetActive(value: true);
            }
            if (!HandsBtnOn.activeInHierarchy) {
                Hands.SetActive(value: true);
            }
        }
    }

    /// <summary>
    /// Costs 400000 and sets "UnlockLevel" to 30. With a smaller balance, NoCoins slides in with
    /// the shortfall text instead.
    /// </summary>
    public void UnlockAllLevels() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        if (PlayerPrefs.GetInt("AvlblCoins") >= 400000) {
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 400000);
            MainPopUp.SetActive(value: true);
            MainPopUpText.text = "CONGRATULATIONS YOU HAVE UNLOCKED ALL LEVELS";
            PlayerPrefs.SetInt("UnlockLevel", 30);
        }
        else {
            iTween.MoveTo(instance.NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
            instance.DontHave.text = "YOU DONT HAVE ENOUGH COINS";
        }
    }

    /// <summary>
    /// Costs 500000 and sets the "UnlockAllEquip" flag. The test uses the balance before the
    /// charge, so a balance of exactly 500000 ends at 0.
    /// </summary>
    public void UnlockAllEquip() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        if (PlayerPrefs.GetInt("AvlblCoins") >= 500000) {
            PlayerPrefs.SetInt("UnlockAllEquip", 1);
            MainPopUp.SetActive(value: true);
            MainPopUpText.text = "CONGRATULATIONS YOU HAVE UNLOCKED ALL EQUIPS";
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 500000);
        }
        else {
            iTween.MoveTo(instance.NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", "spring"));
            instance.DontHave.text = "YOU DONT HAVE ENOUGH COINS";
        }
    }

    /// <summary>
    /// The offer buttons and the coin-pack buttons below hand the purchase to Purchaser and change
    /// no coins here.
    /// </summary>
    public void UnlockLevelOffer() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        Purchaser.instance.BuyUnlockall();
    }

    public void FiveLackCoinsOff() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        Purchaser.instance.Buy500kOffer();
    }

    public void SeventyKCoinsOff() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        Purchaser.instance.Buy70kOffer();
    }

    /// <summary>
    /// Closes MainPopUp and both of its optional children, plus the free-coin popup, because
    /// MainPopUpOnIt opens MainPopUp while that popup is still showing.
    /// </summary>
    public void CloseMainPopUps() {
        MainPopUp.SetActive(value: false);
        BlackBg.SetActive(value: false);
        MainPopUp.transform.GetChild(2).gameObject.SetActive(value: false);
        MainPopUp.transform.GetChild(3).gameObject.SetActive(value: false);
        FreeCoinsPopup.SetActive(value: false);
    }

    /// <summary>
    /// Advances the offer cycle according to which offer is showing: UnLockOff leads to 1,
    /// HalfMillOff to 2 and SeventyKOff to 3, and then all of them hide. With none showing,
    /// CountOffer keeps its value.
    /// </summary>
    public void CloseOffers() {
        if (UnLockOff.gameObject.activeInHierarchy) {
            MenuPage.CountOffer = 1;
        }
        if (HalfMillOff.gameObject.activeInHierarchy) {
            MenuPage.CountOffer = 2;
        }
        if (SeventyKOff.gameObject.activeInHierarchy) {
            MenuPage.CountOffer = 3;
        }
        UnLockOff.SetActive(value: false);
        HalfMillOff.SetActive(value: false);
        SeventyKOff.SetActive(value: false);
        BlackBg.SetActive(value: false);
    }

    /// <summary>
    /// Tweens the menu camera's field of view from 60 to 35 over 0.5 seconds through ZoomChar, and
    /// swaps the zoom-in button for the zoom-out button and the backdrop. Char_ZoomOff runs the
    /// reverse, from 35 back to 60.
    /// </summary>
    public void Char_ZoomOn() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        iTween.ValueTo(base.gameObject, iTween.Hash("from", 60, "to", 35, "time", 0.5, "onupdatetarget", base.gameObject, "onupdate", "ZoomChar", "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", iTween.EaseType.easeOutQuad));
        Char_ZoomIn.SetActive(value: false);
        CharBalckBg.SetActive(value: true);
        Char_ZoomOut.SetActive(value: true);
    }

    /// <summary>
    /// iTween calls this on every tween update with the current value.
    /// </summary>
    public void ZoomChar(int newvalue) {
        Menu_Camera.GetComponent<Camera>().fieldOfView = newvalue;
    }

    public void Char_ZoomOff() {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        iTween.ValueTo(base.gameObject, iTween.Hash("from", 35, "to", 60, "time", 0.5, "onupdatetarget", base.gameObject, "onupdate", "ZoomOutChar", "delay", 0.1, "onstart", "SwapAudio", "onstarttarget", base.gameObject, "easetype", iTween.EaseType.easeOutQuad));
        Char_ZoomIn.SetActive(value: true);
        CharBalckBg.SetActive(value: false);
        Char_ZoomOut.SetActive(value: false);
    }

    public void ZoomOutChar(int newvalue) {
        Menu_Camera.GetComponent<Camera>().fieldOfView = newvalue;
    }

    public void NoAdds() {
        Purchaser.instance.BuyNoads();
    }

    /// <summary>
    /// Each of these coin-pack buttons forwards to one Purchaser buy method.
    /// </summary>
    public void Four() {
        Purchaser.instance.Buy10k();
    }

    public void Seven() {
        Purchaser.instance.Buy25k();
    }

    public void Fourteen() {
        Purchaser.instance.Buy70k();
    }

    public void TwentyFive() {
        Purchaser.instance.Buy200k();
    }

    public void Fourty() {
        Purchaser.instance.Buy500k();
    }

    public void SixtyFour() {
        Purchaser.instance.Buy1000k();
    }

    /// <summary>
    /// Returns from any section to the main buttons. It reopens the five main buttons and hides the
    /// home button and the section panels. It sends the level panels down, the upgrade panels to x
    /// 1500 and the item rows to x -1097, as Menu does, and hides the four plays-left counters.
    /// </summary>
    public void BackButton() {
        TimeRace.SetActive(value: true);
        Stage.SetActive(value: true);
        Upgrade.SetActive(value: true);
        MultiplayerBtn.SetActive(value: true);
        PracticeBtn.SetActive(value: true);
        Homebtn.SetActive(value: false);
        LevelsBackBlackBg.SetActive(value: false);
        MultiplayerCommingSoon.SetActive(value: false);
        MPlayer1.SetActive(value: false);
        Mplayer2.SetActive(value: false);
        BackRing.SetActive(value: false);
        iTween.MoveTo(Title.gameObject, iTween.Hash("y", 1000, "islocal", true, "time", 0.1, "delay", 0.1));
        TimeRaceD.SetActive(value: false);
        StageD.SetActive(value: false);
        UpgradeD.SetActive(value: false);
        Bows.SetActive(value: false);
        Arrows.SetActive(value: false);
        Hands.SetActive(value: false);
        iTween.MoveTo(LevelTop.gameObject, iTween.Hash("y", -489, "islocal", true, "time", 0.1, "delay", 0.1));
        iTween.MoveTo(LevelBg.gameObject, iTween.Hash("y", -755, "islocal", true, "time", 0.1, "delay", 0.2));
        iTween.MoveTo(PracticeBg.gameObject, iTween.Hash("y", -755, "islocal", true, "time", 0.1, "delay", 0.2));
        iTween.MoveTo(LevelBottom.gameObject, iTween.Hash("y", -924, "islocal", true, "time", 0.1, "delay", 0.3));
        iTween.MoveTo(UpGradeTop.gameObject, iTween.Hash("x", 1500, "islocal", true, "time", 0.1, "delay", 0.1));
        iTween.MoveTo(UpgradeBg.gameObject, iTween.Hash("x", 1500, "islocal", true, "time", 0.1, "delay", 0.1));
        iTween.MoveTo(SettingPopup.gameObject, iTween.Hash("x", -730, "islocal", true, "time", 0.5, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(Train.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.1));
        iTween.MoveTo(Frisbee.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.2));
        iTween.MoveTo(Bottle.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.3));
        iTween.MoveTo(Balloon.gameObject, iTween.Hash("x", -1097, "islocal", true, "time", 0.1, "delay", 0.4));
        ComingSoon.SetActive(value: false);
        TouchAreaImg.gameObject.SetActive(value: false);
        ImagesOfUpgrade.SetActive(value: false);
        ImagesOfLevels.SetActive(value: false);
        ImagesOfPractice.SetActive(value: false);
        BalloonHearts.SetActive(value: false);
        BottleHearts.SetActive(value: false);
        FrisBeeHearts.SetActive(value: false);
        TrainHerats.SetActive(value: false);
    }

    /// <summary>
    /// Puts the menu into its resting state without the intro: it hides the animated and static
    /// titles, the login button and the bonus, shows the DudePerfectBg object and activates four
    /// main buttons.
    /// </summary>
    public void MainTitleBtn() {
        loginwithFb.SetActive(value: false);
        WatermelonTitleAnim.SetActive(value: false);
        ClaimBonus.SetActive(value: false);
        DudePerfectBg.SetActive(value: true);
        WaterMelonTitle.SetActive(value: false);
        TimeRace.SetActive(value: true);
        Stage.SetActive(value: true);
        Upgrade.SetActive(value: true);
        MultiplayerBtn.SetActive(value: true);
    }

    public void CloseFbPopUp() {
        FbPopupHelp.SetActive(value: false);
    }

    public void LoginbtnMenu() {
        FbLoginScript.instance.FBLoginBtn();
    }

    public void LogoutbtnMenu() {
        FbLoginScript.instance.LogOutBTN();
    }
}
