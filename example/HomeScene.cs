// The Home scene (main menu, shop, sign-in, store singletons) and the Store scene.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Host {
    // The five bows' prices, in the home shop and in a level's shop.
    static readonly int[] BowPrice = { 0, 5000, 20000, 60000, 150000 };

    /// <summary>
    /// Runs from Loaded whenever the Home scene loads. It creates every object under the name that
    /// the click, call, look and show commands use to find it, and wires MenuPage's fields to those
    /// objects. Fill runs last, once per root and in the order the roots were made, so placeholders
    /// go only to public fields that no line above assigned.
    /// </summary>
    static void BuildHome() {
        // Singletons first: components are visited in creation order.
        SoundManager sound = Add<AudioSource>("SoundManager").gameObject.AddComponent<SoundManager>();
        // Kept in a local so that the dialog's name text and picture can be created under the
        // sign-in object further down.
        FbLoginScript fb = Add<FbLoginScript>("FbLoginScript");
        // These three are only created and filled, and the array lets the closing loop fill them
        // in the order they were made.
        Component[] kept = { Add<Purchaser>("Purchaser"), Add<CheckNumber>("CheckNumber"), Add<GoogleMobileAdsDemoScript>("GoogleMobileAdsDemoScript") };

        MenuPage m = Add<MenuPage>("Canvas");
        Transform ui = m.transform;
        m.Menu_Camera = Add<Camera>("Menu_Camera", ui).gameObject;
        // The menu camera's field of view is set to 60, which the look command reports as
        // "fieldOfView 60".
        m.Menu_Camera.GetComponent<Camera>().fieldOfView = 60;
        m.DirectionalL = Add<AudioSource>("DirectionalL", ui).gameObject;
        m.DirectionalL.AddComponent<MusicObj>();
        // SoundM points at the sound manager built first; no second one is made for the menu.
        m.SoundM = sound.gameObject;
        m.AvlCoins = Add<Text>("AvlCoins", ui);

        // Title: the intro animation (children 0..8) and the static title.
        m.Title = Obj("Title", ui);
        m.WatermelonTitleAnim = Obj("WatermelonTitleAnim", m.Title.transform);
        // Makes nine frames, Title0 to Title8. Index 3, 4 and 7 start inactive and the other six
        // start active.
        for (int i = 0; i < 9; i++) Obj("Title" + i, m.WatermelonTitleAnim.transform, i != 3 && i != 4 && i != 7);
        m.WaterMelonTitle = Obj("WaterMelonTitle", m.Title.transform, false);
        m.ClaimBonus = Obj("ClaimBonus", ui);
        m.loginwithFb = Obj("loginwithFb", ui);
        // The log-out button starts hidden while the sign-in button is shown.
        m.FbLogOut = Obj("FbLogOut", ui, false);

        // Mode buttons and the free-coins levels with their locks and plays-left hearts.
        m.TimeRace = Obj("TimeRace", ui);
        m.Stage = Obj("Stage", ui);
        m.Upgrade = Obj("Upgrade", ui);
        m.MultiplayerBtn = Obj("MultiplayerBtn", ui);
        string[] levels = { "Balloon", "Bottle", "Frisbee", "Train" };
        GameObject[] buttons = new GameObject[4], locks = new GameObject[4], hearts = new GameObject[4];
        // For i = 1 this builds the button "Bottle", which holds "BottleLock" and "BottleHearts",
        // and the hearts hold "Heart" and the text "BottlePlaysLeft". These level buttons carry an
        // Animator, not a Button, so the click command reports no button for them.
        for (int i = 0; i < 4; i++) {
            buttons[i] = Add<Animator>(levels[i], ui).gameObject;
            locks[i] = Obj(levels[i] + "Lock", buttons[i].transform);
            hearts[i] = Obj(levels[i] + "Hearts", buttons[i].transform);
            Obj("Heart", hearts[i].transform);
            Add<Text>(levels[i] + "PlaysLeft", hearts[i].transform);
        }
        (m.Balloon, m.Bottle, m.Frisbee, m.Train) = (buttons[0], buttons[1], buttons[2], buttons[3]);
        (m.BalloonLock, m.BottleLocked, m.FreesBeeLocked, m.TrainLockeds) = (locks[0], locks[1], locks[2], locks[3]);
        (m.BalloonHearts, m.BottleHearts, m.FrisBeeHearts, m.TrainHerats) = (hearts[0], hearts[1], hearts[2], hearts[3]);

        // Panels parked off-screen, buttons of the root screen.
        m.LevelTop = Obj("LevelTop", ui);
        m.LevelBg = Obj("LevelBg", ui);
        m.LevelBottom = Obj("LevelBottom", ui);
        m.UpGradeTop = Obj("UpGradeTop", ui);
        m.UpgradeBg = Obj("UpgradeBg", ui);
        // The level pictures start hidden, and so does everything under them, including
        // LevelsData.
        m.ImagesOfLevels = Obj("ImagesOfLevels", ui, false);
        m.LevelsData = Obj("LevelsData", m.ImagesOfLevels.transform);
        m.LevelsData.AddComponent<ScrollPosition>();
        m.SettingPopup = Obj("SettingPopup", ui);
        m.Settingbtn = Obj("Settingbtn", ui);
        m.Ratebtn = Obj("Ratebtn", ui);
        m.MoreGamesbtn = Obj("MoreGamesbtn", ui);
        m.StoreBtn = Add<Button>("StoreBtn", ui).gameObject;
        // Clicking StoreBtn runs MenuPage.Store.
        m.StoreBtn.GetComponent<Button>().onClick.AddListener(m.Store);
        m.Homebtn = Add<Button>("Homebtn", ui).gameObject;
        m.Homebtn.GetComponent<Button>().onClick.AddListener(m.BackButton);
        // Homebtn starts hidden, so "click Homebtn" prints "no button" until something shows it.
        m.Homebtn.SetActive(false);
        m.DialogLoggedIn = Obj("DialogLoggedIn", ui);
        m.DialogLoggedOut = Obj("DialogLoggedOut", ui, false);
        // The sign-in's own name and picture, kept with it across scene loads.
        fb.DilogUsername = Add<Text>("DilogUsername", fb.transform).gameObject;
        // The dialog's picture sits under the sign-in object, not under the Canvas.
        fb.DilogProfilePic = Add<Image>("DilogProfilePic", fb.transform).gameObject;

        // Popups: notice (child 2 unlock), main popup (child 2 ok, 3 confirm), free coins, volume.
        m.NoCoins = Obj("NoCoins", ui);
        Obj("NoCoinsBg", m.NoCoins.transform);
        m.DontHave = Add<Text>("DontHave", m.NoCoins.transform);
        // Creation order sets child indices, so adding an object to NoCoins before this line would
        // change which child is the unlock button.
        Obj("UnlockBtn", m.NoCoins.transform, false);
        m.MainPopUp = Obj("MainPopUp", ui, false);
        Obj("MainPopUpBg", m.MainPopUp.transform);
        m.MainPopUpText = Add<Text>("MainPopUpText", m.MainPopUp.transform);
        Obj("OkBtn", m.MainPopUp.transform, false);
        // Both popup buttons start hidden, while the popup's background and text start active.
        Obj("ConfirmBtn", m.MainPopUp.transform, false);
        m.FreeCoinsPopup = Obj("FreeCoinsPopup", ui, false);
        m.Timmer = Add<Text>("Timmer", m.FreeCoinsPopup.transform);
        // The free-coins popup starts hidden, so its video button can't be clicked until the popup
        // shows.
        Add<Button>("WatchVideoBtn", m.FreeCoinsPopup.transform).gameObject.AddComponent<WatchVideoBtnScript1>();
        m.VolumePopup = Add<Scrollbar>("VolumePopup", ui).gameObject;
        Add<Image>("VolumeFill", m.VolumePopup.transform);
        // The popup is hidden only after its fill child exists, so the slide command reports no
        // scrollbar until the popup is shown.
        m.VolumePopup.SetActive(false);

        // Shop: bow tab open, tutorial buy/select buttons, the shared stats panel and the slots.
        m.BowsScroll = Obj("BowsScroll", m.UpgradeBg.transform);
        // The bow list is shown and the hand list hidden. The two "on" markers are set the other
        // way round: BowBtnOn hidden and HandsBtnOn shown.
        m.HandScroll = Obj("HandScroll", m.UpgradeBg.transform, false);
        m.BowBtnOn = Obj("BowBtnOn", m.UpgradeBg.transform, false);
        m.HandsBtnOn = Obj("HandsBtnOn", m.UpgradeBg.transform);
        m.BuyBtn = Add<Button>("BuyBtn", m.UpgradeBg.transform).gameObject;
        // BuyBtn runs MenuPage.ClickBuyBtnCode. SelectBtn is a plain object with no Button.
        m.BuyBtn.GetComponent<Button>().onClick.AddListener(m.ClickBuyBtnCode);
        m.SelectBtn = Obj("SelectBtn", m.UpgradeBg.transform);
        // Every bow and hand slot gets these same five texts, so all slots write their stats to
        // one shared panel.
        Text[] stats = new Text[5];
        string[] statNames = { "NameData", "PriceData", "SpeedData", "PricisionData", "StabilityData" };
        for (int i = 0; i < 5; i++) stats[i] = Add<Text>(statNames[i], m.UpgradeBg.transform);
        for (int i = 0; i < 5; i++) {
            // For i = 2 the bow costs 20000, with speed 20, precision 16, stability 13 and the
            // name "BOW 3".
            UpgreadEvledex b = Slot<UpgreadEvledex>("Bow", i, m.BowsScroll.transform);
            (b.BowPrice, b.BowSpeed, b.BowPricision, b.BowStability, b.BowName) = (BowPrice[i], 10 + 5 * i, 8 + 4 * i, 7 + 3 * i, "BOW " + (i + 1));
            (b.NameData, b.PriceData, b.SpeedData, b.PricisionData, b.StabilityData) = (stats[0], stats[1], stats[2], stats[3], stats[4]);
            // Bow1st is slot 0, the free bow.
            if (i == 0) m.Bow1st = b.gameObject;
        }
        // Prices for the four hands, indexed by slot.
        int[] handPrice = { 0, 10000, 30000, 80000 };
        for (int i = 0; i < 4; i++) {
            // Hand i = 3 costs 80000, with speed 15, precision 30 and stability 30. Hand slots
            // share the names "0" to "3" with bow slots, and while HandScroll is hidden, Find
            // gives the active bow slot.
            HandsUpgrade h = Slot<HandsUpgrade>("Hand", i, m.HandScroll.transform);
            (h.HandPrice, h.BowSpeed, h.BowPricision, h.BowStability, h.BowName) = (handPrice[i], 5 * i, 10 * i, 10 * i, "HAND " + (i + 1));
            (h.NameData, h.PriceData, h.SpeedData, h.PricisionData, h.StabilityData) = (stats[0], stats[1], stats[2], stats[3], stats[4]);
            if (i == 0) m.Hand1st = h.gameObject;
        }

        Fill(sound.gameObject);
        Fill(fb.gameObject);
        foreach (Component c in kept) Fill(c.gameObject);
        Fill(m.gameObject);
    }

    // A shop slot named by its index (its PlayerPrefs key): 0 lock, 1 select box, 2 picture,
    // 3 owned, 4 selected, 5 buy; slot 0 is owned from the start.
    static T Slot<T>(string kind, int i, Transform parent) where T : Component {
        // Slot<UpgreadEvledex>("Bow", 2, parent) makes the button "2" holding Bow2Lock, Bow2Box,
        // Bow2Picture, Bow2Owned, Bow2Selected and Bow2Buy, at child indices 0 to 5.
        GameObject slot = Add<Button>(i.ToString(), parent).gameObject;
        // The lock and buy children are hidden only for slot 0.
        Add<Button>(kind + i + "Lock", slot.transform).gameObject.SetActive(i != 0);
        Add<Image>(kind + i + "Box", slot.transform);
        Obj(kind + i + "Picture", slot.transform);
        Add<Button>(kind + i + "Owned", slot.transform);
        Add<Button>(kind + i + "Selected", slot.transform);
        Add<Button>(kind + i + "Buy", slot.transform).gameObject.SetActive(i != 0);
        // The slot component is added after its six children exist.
        return slot.AddComponent<T>();
    }

    // The store that a level's Store button loads: the kept Purchaser's products and a way home.
    static void BuildStore() {
        // The store's sound manager is filled as soon as it is made.
        Fill(Add<AudioSource>("SoundManager").gameObject.AddComponent<SoundManager>().gameObject);
        // This scene creates no Purchaser of its own; it reaches one through the static instance.
        Purchaser p = Purchaser.instance;
        UnityAction[] buy = { p.BuyNoads, p.Buy10k, p.Buy25k, p.Buy70k, p.Buy200k, p.Buy500k, p.Buy1000k, p.BuyUnlockall, p.Buy70kOffer, p.Buy500kOffer };
        // Each button is named after the method it runs, so the button "Buy10k" calls p.Buy10k and
        // "click Buy10k" reaches it.
        foreach (UnityAction b in buy) Add<Button>(b.Method.Name).onClick.AddListener(b);
        // The Home button loads "Home" by name, so BuildHome runs again through Loaded.
        Add<Button>("Home").onClick.AddListener(() => SceneManager.LoadScene("Home"));
    }
}
