/*
 * Drives one bow entry in a menu shop. The GameObject's name is the bow's number and also its
 * PlayerPrefs key, where 1 means owned and 0 means not. Start finds the entry's parts by child
 * index and wires its clicks, and Update then polls PlayerPrefs every frame to set the lock, buy,
 * selected and highlight visuals. A click stores the highlight in "Bowslt" and counts the stats up
 * into the shared Text fields through iTween, which calls bowss to bowss3 by name. Buying spends
 * "AvlblCoins", and selecting writes "Bow".
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgreadEvledex : MonoBehaviour
{
    public int BowPrice;
    public int BowSpeed;
    public int BowPricision;
    public int BowStability;
    public string BowName;
    /// <summary>
    /// Every entry's Start reassigns this, so it points to whichever entry started last.
    /// </summary>
    public static UpgreadEvledex instance;
    public Text NameData, PriceData, SpeedData, PricisionData, StabilityData;
    private Button LockButton;
    private Button Buy;
    private Button Owened;
    private Button Selected;
    private Image SelectBox;
    private GameObject Bow;
    /// <summary>
    /// True means a purchase is refused; Update clears it only when the coins cover BowPrice and
    /// the bow is not yet owned.
    /// </summary>
    private bool condition = true;

    
    private void Start()
    {
		instance = this;
        // Children are found by position (0 lock, 1 highlight image, 3 owned, 4 selected, 5 buy),
        // so reordering the prefab breaks these lookups.
        SelectBox = transform.GetChild(1).GetComponent<Image>();
        Selected = transform.GetChild(4).GetComponent<Button>();
        Owened = transform.GetChild(3).GetComponent<Button>();
        
            // Entry "0" has no lock or buy wiring, so those fields stay null for it and it can be
            // highlighted and selected but not bought.
            if (name != "0")
        {
            LockButton = transform.GetChild(0).GetComponent<Button>();
            Buy = transform.GetChild(5).GetComponent<Button>();

            if (PlayerPrefs.GetInt(name) == 0)
            {
                LockButton.gameObject.SetActive(true);
                Buy.gameObject.SetActive(true);
            }
            else
            {
                LockButton.gameObject.SetActive(false);
                Buy.gameObject.SetActive(false);
            }
            LockButton.onClick.AddListener(onLockClick);
            Buy.onClick.AddListener(OnBuyClick);
            
        }

        GetComponent<Button>().onClick.AddListener(onLockClick);
        Owened.GetComponent<Button>().onClick.AddListener(onSelectArrow);
        Selected.GetComponent<Button>().onClick.AddListener(onSelectArrow);
    }


    public void shineon()
    {
    }

    private void Update()
    {
        // Once "UnlockAllEquip" is set, every paid entry marks itself owned each frame; the >= 1
        // test keeps entry 0, whose Buy is null, out of this branch.
        if (PlayerPrefs.GetInt("UnlockAllEquip") >= 1 && int.Parse(name)>=1) 
        {
            PlayerPrefs.SetInt(name, 1);
            Buy.gameObject.SetActive(false);
            LockButton.gameObject.SetActive(false);
        }
        if (name != "0")
        {
            // Example: 500 coins with BowPrice 300 and the bow not owned clears condition; 200
            // coins, or an owned bow, sets it.
            if (PlayerPrefs.GetInt("AvlblCoins") >= BowPrice && PlayerPrefs.GetInt(name) == 0)
            {
                condition = false;
            }
            else
            {
                condition = true;
            }
        }
        // The Selected marker shows only on the bow equipped in "Bow"; every other case hides it.
        if (PlayerPrefs.GetInt("Bow") == int.Parse(name))
        {
            Selected.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt(name) == 0 && name != "0")
        {
            Selected.gameObject.SetActive(false);
        }
        else
        {
            Selected.gameObject.SetActive(false);
        }

        // The highlight follows "Bowslt", which both click handlers write, so it can sit on a
        // different bow from the equipped one.
        if (PlayerPrefs.GetInt("Bowslt") == int.Parse(name))
        {
            SelectBox.enabled = true;

        }
        else
        {
            SelectBox.enabled = false;
        }
    }



    public void onLockClick()
    {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        PlayerPrefs.SetInt("Bowslt", int.Parse(name));
        // Each tween runs from 0 to its stat over 1 second with ease-out and passes each value to
        // the method named in "onupdate", so renaming bowss to bowss3 stops the text updates
        // without any error.
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowPrice, "time", 1, "onupdatetarget", gameObject, "onupdate", "bowss", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowSpeed, "time", 1, "onupdatetarget", gameObject, "onupdate", "bowss1", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowPricision, "time", 1, "onupdatetarget", gameObject, "onupdate", "bowss2", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowStability, "time", 1, "onupdatetarget", gameObject, "onupdate", "bowss3", "easetype", iTween.EaseType.easeOutQuad));
    }

    public void OnBuyClick()
    {
        // When condition is set, the not-enough-coins panel slides to local x 0. Otherwise the bow
        // is marked owned, its lock and buy buttons hide, and BowPrice is deducted.
        if (condition)
        {
            Debug.Log("no enough conins .......");
            SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
            iTween.MoveTo(MenuPage.instance.NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", 0.5, "delay", 0.1,"easetype","spring"));
            MenuPage.instance.DontHave.text = "YOU DONT HAVE ENOUGH COINS";
        }
        else
        {
            SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.CutAudio);
            PlayerPrefs.SetInt(name, 1);
            Buy.gameObject.SetActive(false);
            LockButton.gameObject.SetActive(false);
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - BowPrice);
        }
    }

    public void onSelectArrow()
    {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);

        // Writing both keys equips the bow and moves the highlight to it; Update shows the change
        // on its next pass.
        PlayerPrefs.SetInt("Bow", int.Parse(name));
		PlayerPrefs.SetInt("Bowslt", int.Parse(name));
        Debug.Log(PlayerPrefs.GetInt("Bow") + "innnnnnnnnnnn");
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowPrice, "time", 1, "onupdatetarget", gameObject, "onupdate", "bowss", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowSpeed, "time", 1, "onupdatetarget", gameObject, "onupdate", "bowss1", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowPricision, "time", 1, "onupdatetarget", gameObject, "onupdate", "bowss2", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowStability, "time", 1, "onupdatetarget", gameObject, "onupdate", "bowss3", "easetype", iTween.EaseType.easeOutQuad));
    }

    public void bowss(int newvalue)
    {
        NameData.text = BowName;
        PriceData.text = newvalue.ToString();
    }
    public void bowss1(int newvalue)
    {
        SpeedData.text = newvalue.ToString();
    }
    public void bowss2(int newvalue)
    {
        PricisionData.text = newvalue.ToString()+" %";
    }
    public void bowss3(int newvalue)
    {
        StabilityData.text = newvalue.ToString()+"m";
    }

    
    }
