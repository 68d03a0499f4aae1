/*
 * Runs the in-level HUD. It plays a timed intro in which a target banner, aim, arrow and particle
 * slide in and out with iTween and delayed sounds. It keeps the coin labels current every frame,
 * slides the upgrade and equip panels, opens and closes the store and zoom popups, and spends
 * saved coins on zoom packs. State is shared through PlayerPrefs keys such as AvlblCoins, Zoom and
 * ZoomValue, and through the static ScoresManager, SoundManager and Purchaser instances, which
 * must exist before these methods run. Level checks use int.Parse on the scene name, which throws
 * a FormatException for any name that is not a whole number.
 */
using GoogleMobileAds.Api;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InGameUIManager : MonoBehaviour
{
    /// <summary>
    /// References are set in the Inspector. Target, TargetAim, Arrow and Targetpartical make up the
    /// intro, UpGreadIngame is the sliding upgrade panel, and EquipOn, EquipOff and Check are
    /// switched together by the equip and store buttons.
    /// </summary>
    public Image Target, TargetAim, Arrow, Targetpartical, UpGreadIngame, EquipOn, EquipOff, DontHave, Check, TouchArea, Star, starflash;
    /// <summary>
    /// btnClicked raises Yes, and wait lowers it one second after btnExit; No and avlonce are not
    /// used in this class.
    /// </summary>
    public bool Yes, No, avlonce;
    public GameObject StorePopup, zoom, CLoseZoom, MainPopUp, ZoomPurchesBtn, CrossPopup, ZoomPopup, cutshine, waitLoad, NoCoins;
    /// <summary>
    /// Assigned in Awake, so the most recently woken manager is the one reached here and by other
    /// scripts.
    /// </summary>
    public static InGameUIManager instance;
    public Text AvlCoins, DontText, LevelNo, MainPopUpText, ZoomText,CrossText,TotalCoins,FailUpgradeText;
    private void Awake()
    {
        // Awake runs before any Start, so scripts can read instance from their own Start.
        instance = this;
    }
    private void touchon()
    {
        // Runs through Invoke one second after Start, so TouchArea takes input only after that
        // delay if it begins disabled.
        InGameUIManager.instance.TouchArea.enabled = true;
    }
    private void Start()
    {
        // Resets the shared offer counter to 1 each time a level starts.
        MenuPage.CountOffer = 1;
        // Removes the banner ad during play when the ad singleton exists; Unity's overloaded null
        // check treats a destroyed instance as absent.
        if (GoogleMobileAdsDemoScript.instance)
        {

            GoogleMobileAdsDemoScript.instance.bannerView.Destroy();
        }
        // A TempZoomOff of 0, which is also the default for a key never saved, hides the zoom
        // control.
        if (PlayerPrefs.GetInt("TempZoomOff") == 0)
        {
            zoom.SetActive(false);
        }

        // Invoke finds methods by their name string, so renaming touchon, TargetText, bg, bgoff or
        // anim silently stops these calls.
        Invoke("touchon", 1f);
        // A SoundStatus of 0, or an unset key, leaves this object's AudioSource audible; any other
        // value mutes it.
        if (PlayerPrefs.GetInt("SoundStatus") == 0)
        {

            GetComponent<AudioSource>().mute = false;
        }
        else
        {
            GetComponent<AudioSource>().mute = true;
        }

        // For scene "3" the label reads "LEVEL 3".
        LevelNo.text = "LEVEL " + SceneManager.GetActiveScene().name;
        Invoke("TargetText", 0.1f);
    }
    private void TargetText()
    {

        // The intro and the level flags below run only while ScoresManager's FreeCoins is false.
        // The boxBg backdrop appears at 0.2 s and hides at 5 s, which is when the banner slides
        // out.
        if (ScoresManager.instance.FreeCoins == false)
        {
            Invoke("bg", 0.2f);
            Invoke("bgoff", 5f);

        }
        if (ScoresManager.instance.FreeCoins == false)
        {
            // Timeline in seconds after this call: Target slides to x 0 at 0.1 while TargetBoard
            // plays its sound. TargetAim drops at 0.8. At 1.3 the arrow jumps, the particle
            // shrinks from 3x and ArrowAudio plays the shot and hit sounds. The particle leaves at
            // 1.5. At 5 the target, aim and arrow slide away, and set1 fires as the arrow's tween
            // starts.
            iTween.MoveTo(Target.gameObject, iTween.Hash("x", 0, "islocal", true, "time", .5, "delay", .1f, "easetype", "spring"));
            StartCoroutine("TargetBoard");
            iTween.MoveTo(TargetAim.gameObject, iTween.Hash("y", 0, "islocal", true, "time", .1, "delay", .8f, "easetype", "spring"));
            StartCoroutine("ArrowAudio");
            iTween.MoveTo(Arrow.gameObject, iTween.Hash("y", 77, "x", -313, "islocal", true, "time", .01, "delay", 1.3f, "easetype", "spring"));
            iTween.MoveTo(Targetpartical.gameObject, iTween.Hash("x", -400, "islocal", true, "time", .01, "delay", 1.3f));
            iTween.ScaleFrom(Targetpartical.gameObject, iTween.Hash("scale", new Vector3(3, 3, 3), "speed", 10, "delay", 1.3f, "easetype", "linear"));
            iTween.MoveTo(Target.gameObject, iTween.Hash("x", -2000, "islocal", true, "time", .5, "delay", 5));
            iTween.MoveTo(TargetAim.gameObject, iTween.Hash("y", 550, "islocal", true, "time", .1, "delay", 5f));
            iTween.MoveTo(Arrow.gameObject, iTween.Hash("y", 308, "x", 1000, "islocal", true, "time", .01, "onstart", "set1", "onstarttarget", gameObject, "delay", 5f));
            iTween.MoveTo(Targetpartical.gameObject, iTween.Hash("x", 1000, "islocal", true, "time", .01, "delay", 1.5f));
            // anim runs at 1.6 s and stops the particle's MoverRotator just after the particle has
            // moved off at 1.5 s.
            Invoke("anim", 1.6f);
        }
        if (ScoresManager.instance.FreeCoins == false)
        {
            // Entering level 4 stores EquipBtnTempOff as 1, and entering level 1 stores
            // OffersPlayerPrefs as 1.
            if (int.Parse(SceneManager.GetActiveScene().name) == 4)
            {
                PlayerPrefs.SetInt("EquipBtnTempOff", 1);
            }
        }
        if (ScoresManager.instance.FreeCoins == false)
        {
            if (int.Parse(SceneManager.GetActiveScene().name) == 1)
            {
                PlayerPrefs.SetInt("OffersPlayerPrefs", 1);
            }
        }

        if (PlayerPrefs.GetInt("EquipBtnTempOff") == 0)
        {
        }
    }
    IEnumerator TargetBoard()
    {
        // A zero-second wait still resumes the coroutine on a later frame, so the sound starts one
        // frame after the banner tween is queued.
        yield return new WaitForSeconds(0);
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.Dhoop);

    }
    IEnumerator ArrowAudio()
    {


        // The 1.3 s wait lines the shot and hit sounds up with the arrow tween, which has the same
        // delay; both clips then play at once on SoundManager's AudioSource.
        yield return new WaitForSeconds(1.3f);
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ArrowShoot);
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.TargetHit);
    }
    void set1()
    {
        // iTween's onstart callback sends this message to this gameObject when the arrow's exit
        // tween begins. It plays on the shooot instance's AudioSource, not on SoundManager's.
        shooot.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.set1);
    }
    void anim()
    {
        Targetpartical.GetComponent<MoverRotator>().enabled = false;
    }
    void bg()
    {
        ScoresManager.instance.boxBg.SetActive(true);
    }
    void bgoff()
    {
        ScoresManager.instance.boxBg.SetActive(false);
    }


    // Update is called once per frame
    void Update()
    {
        // Polled every frame: AvlCoins shows this level's wonCoins, and TotalCoins shows the saved
        // balance.
        AvlCoins.text = (ScoresManager.instance.wonCoins).ToString();
        TotalCoins.text = (PlayerPrefs.GetInt("AvlblCoins") + ScoresManager.instance.wonCoins).ToString();
        TotalCoins.text = (PlayerPrefs.GetInt("AvlblCoins")).ToString();
        if (ScoresManager.instance.FreeCoins == false)
        {
            // Outside FreeCoins mode, being in scene 5, 10 or 15 sets the matching LevelN key to
            // 1. The check for 0 means the key is written on the first frame only, not on every
            // frame after.
            if (int.Parse(SceneManager.GetActiveScene().name) == 5)
            {
                if (PlayerPrefs.GetInt("Level5") == 0)
                {
                    PlayerPrefs.SetInt("Level5", 1);
                }
            }
            if (int.Parse(SceneManager.GetActiveScene().name) == 10)
            {
                if (PlayerPrefs.GetInt("Level10") == 0)
                {
                    PlayerPrefs.SetInt("Level10", 1);
                }
            }
            if (int.Parse(SceneManager.GetActiveScene().name) == 15)
            {
                if (PlayerPrefs.GetInt("Level15") == 0)
                {
                    PlayerPrefs.SetInt("Level15", 1);
                }
            }

        }
    }
    public void EquipHelp()
    {
        // Hides HelpEquipMainIngame's UpgradHere object and shows its ClickOff object.
        HelpEquipMainIngame.instance.UpgradHere.SetActive(false);
        HelpEquipMainIngame.instance.ClickOff.SetActive(true);
    }
    public void EquipBtn()
    {
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        // EquipBtn and EquipBtnOff are a toggle pair. One slides the panel in to x -571, the other
        // slides it out to x -1000, both at y -130. Each hides its own button and shows the other,
        // and both hide Check.
        iTween.MoveTo(UpGreadIngame.gameObject, iTween.Hash("y", -130, "x", -571, "islocal", true, "time", 1, "delay", .1f, "easetype", "spring"));

        Check.gameObject.SetActive(false);
        EquipOn.gameObject.SetActive(false);
        EquipOff.gameObject.SetActive(true);
    }

    public void EquipBtnOff()
    {
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        iTween.MoveTo(UpGreadIngame.gameObject, iTween.Hash("y", -130, "x", -1000, "islocal", true, "time", 1, "delay", .1f, "easetype", "spring"));

        Check.gameObject.SetActive(false);
        EquipOff.gameObject.SetActive(false);
        EquipOn.gameObject.SetActive(true);
    }
    public void btnClicked()
    {
        // A click within one second of btnExit cancels the pending wait, so Yes stays true.
        // Otherwise wait clears Yes one second after the exit.
        CancelInvoke("wait");
        Yes = true;
    }
    public void btnExit()
    {
        Invoke("wait", 1f);
    }
    public void wait()
    {
        Yes = false;
    }

    public void LvlUpgrade()
    {
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        // The panel tweens to x -1000 at 0.1 s and to x -571 at 0.5 s, both at y -5. compBox and
        // failBox shift to x 180. Inside obj's second child, child 7 is hidden and child 8 is
        // shown, and both Animators are disabled. LvlUpgrade2 reverses this, sending the boxes
        // back to x 0.
        iTween.MoveTo(UpGreadIngame.gameObject, iTween.Hash("y", -5, "x", -1000, "islocal", true, "time", 1, "delay", .1f, "easetype", "spring"));
        iTween.MoveTo(UpGreadIngame.gameObject, iTween.Hash("y", -5, "x", -571, "islocal", true, "time", 1, "delay", .5f, "easetype", "spring"));

        iTween.MoveTo(ScoresManager.instance.compBox.gameObject, iTween.Hash("x", 180, "islocal", true, "time", 1, "delay", .5f, "easetype", "spring"));
        iTween.MoveTo(ScoresManager.instance.failBox.gameObject, iTween.Hash("x", 180, "islocal", true, "time", 1, "delay", .5f, "easetype", "spring"));
        ScoresManager.instance.obj.transform.GetChild(1).transform.GetChild(7).gameObject.SetActive(false);
        ScoresManager.instance.obj.transform.GetChild(1).transform.GetChild(8).gameObject.SetActive(true);
        ScoresManager.instance.obj.GetChild(1).transform.GetChild(7).gameObject.GetComponent<Animator>().enabled = false;
        ScoresManager.instance.obj.GetChild(1).transform.GetChild(8).gameObject.GetComponent<Animator>().enabled = false;
    }
    public void LvlUpgrade2()
    {
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        Debug.Log("yesssssi AvatarMask int LvlUpgrade up2");
        iTween.MoveTo(UpGreadIngame.gameObject, iTween.Hash("y", -5, "x", -1000, "islocal", true, "time", 1, "delay", .1f, "easetype", "spring"));
        iTween.MoveTo(ScoresManager.instance.compBox.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 1, "delay", .1f, "easetype", "spring"));
        iTween.MoveTo(ScoresManager.instance.failBox.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 1, "delay", .1f, "easetype", "spring"));
        ScoresManager.instance.obj.transform.GetChild(1).transform.GetChild(8).gameObject.SetActive(false);
        ScoresManager.instance.obj.transform.GetChild(1).transform.GetChild(7).gameObject.SetActive(true);

    }
    public void Close()
    {
        // Slides the DontHave message off screen to x -2000, the same exit that Store uses.
        iTween.MoveTo(DontHave.gameObject, iTween.Hash("x", -2000, "islocal", true, "time", .5, "delay", .1));
    }
    public void Store()
    {
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        // Opens the store over boxBg, slides the message and the upgrade panel away, and resets
        // the equip buttons so that EquipOn is showing.
        StorePopup.SetActive(true);
        ScoresManager.instance.boxBg.SetActive(true);

        iTween.MoveTo(DontHave.gameObject, iTween.Hash("x", -2000, "islocal", true, "time", .5, "delay", .1));
        iTween.MoveTo(UpGreadIngame.gameObject, iTween.Hash("y", -130, "x", -1000, "islocal", true, "time", 1, "delay", .1f, "easetype", "spring"));

        Check.gameObject.SetActive(false);
        EquipOn.gameObject.SetActive(true);
        EquipOff.gameObject.SetActive(false);


    }
    public void StoreClose()
    {
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        // Hides the store popup and the boxBg backdrop that Store turned on.
        StorePopup.SetActive(false);
        ScoresManager.instance.boxBg.SetActive(false);
    }
    public void WatchVieo()
    {
    }

    public void MainPopupClose()
    {


        MainPopUp.SetActive(false);
        ZoomPurchesBtn.SetActive(false);
        InGameUIManager.instance.MainPopUp.transform.GetChild(3).gameObject.SetActive(false);
        ScoresManager.instance.boxBg.SetActive(false);
        // Sets Time.timeScale back to 1 so game time runs again after the popup; Upgreadbtn and
        // PurchaseZoomBtn do the same.
        Time.timeScale = 1;
    }
    public void CloseCrossPopup()
    {
        CrossPopup.SetActive(false);
    }
    public void PurchaseZoomBtn()
    {
        // Swaps the main popup for the zoom popup and leaves boxBg as it is; PurchaseZoomClose
        // hides both.
        MainPopUp.SetActive(false);
        ZoomPurchesBtn.SetActive(false);
        ZoomPopup.SetActive(true);
        Time.timeScale = 1;
    }
    public void PurchaseZoomClose()
    {
        ZoomPopup.SetActive(false);
        ScoresManager.instance.boxBg.SetActive(false);
    }
    public void Upgreadbtn()
    {
        // Closes the main popup like MainPopupClose and then opens the upgrade panel like
        // EquipBtn.
        MainPopUp.SetActive(false);
        ZoomPurchesBtn.SetActive(false);
        InGameUIManager.instance.MainPopUp.transform.GetChild(3).gameObject.SetActive(false);
        ScoresManager.instance.boxBg.SetActive(false);
        Time.timeScale = 1;
        SoundManager.instance.gameObject.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        iTween.MoveTo(UpGreadIngame.gameObject, iTween.Hash("y", -130, "x", -571, "islocal", true, "time", 1, "delay", .1f, "easetype", "spring"));

        Check.gameObject.SetActive(false);
        EquipOn.gameObject.SetActive(false);
        EquipOff.gameObject.SetActive(true);

    }
    public void ThreeZooms()
    {
        // Pack prices map to zoom counts: 2000 gives 3, 5000 gives 10, 8000 gives 25 and 15000
        // gives 75. ZoomValue is replaced, not added to, and Zoom is reset to 0. With 6000 coins,
        // TenZooms leaves 1000 and ZoomValue 10. ThreeZooms does nothing when coins are short.
        if (PlayerPrefs.GetInt("AvlblCoins") >= 2000)
        {
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 2000);
            PlayerPrefs.SetInt("Zoom", 0);
            PlayerPrefs.SetInt("ZoomValue", 3);
        }
    }
    public void TenZooms()
    {
        if (PlayerPrefs.GetInt("AvlblCoins") >= 5000)
        {
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 5000);
            PlayerPrefs.SetInt("Zoom", 0);
            PlayerPrefs.SetInt("ZoomValue", 10);
        }
        else
        {
            // When coins are short, slides DontHave on screen to x 0 and sets its text.
            iTween.MoveTo(DontHave.gameObject, iTween.Hash("x", 0f, "islocal", true, "time", .5f, "delay", .1f));
            InGameUIManager.instance.DontText.text = "YOU DONT HAVE ENOUGH COINS";
        }
    }
        public void TwetyFiveZooms()
    {
        if (PlayerPrefs.GetInt("AvlblCoins") >= 8000)
        {
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 8000);
            PlayerPrefs.SetInt("Zoom", 0);
            PlayerPrefs.SetInt("ZoomValue", 25);
        }
        else
        {
            iTween.MoveTo(DontHave.gameObject, iTween.Hash("x", 0f, "islocal", true, "time", .5f, "delay", .1f));
            InGameUIManager.instance.DontText.text = "YOU DONT HAVE ENOUGH COINS";
        }
    }
        public void SeventyFiveZooms()
    {
        if (PlayerPrefs.GetInt("AvlblCoins") >= 15000)
        {
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - 15000);
            PlayerPrefs.SetInt("Zoom", 0);
            PlayerPrefs.SetInt("ZoomValue", 75);
        }
        else
        {
            iTween.MoveTo(DontHave.gameObject, iTween.Hash("x", 0f, "islocal", true, "time", .5f, "delay", .1f));
            InGameUIManager.instance.DontText.text = "YOU DONT HAVE ENOUGH COINS";
        }
    }
    public void NoAdds()
    {
        // Each store button passes straight to one Purchaser call. No coin or PlayerPrefs value
        // changes in this class for these buttons.
        Purchaser.instance.BuyNoads();
    }
    public void Four()
    {
        Purchaser.instance.Buy10k();
    }
    public void Seven()
    {
        Purchaser.instance.Buy25k();
    }
    public void Fourteen()
    {
        Purchaser.instance.Buy70k();
    }
    public void TwentyFive()
    {
        Purchaser.instance.Buy200k();
    }
    public void Fourty()
    {
        Purchaser.instance.Buy500k();
    }
    public void SixtyFour()
    {
        Purchaser.instance.Buy1000k();
    }
}
