/*
 * Drives one shop slot for a hand item. Start finds the slot's child widgets by index and wires up
 * the clicks. Update re-reads PlayerPrefs every frame to refresh ownership, affordability and
 * highlight state. The click handlers buy, preview or equip the item. The GameObject's name must
 * parse as an integer, because it is both the item's PlayerPrefs ownership key and the value
 * stored in "Hand" and "Handlt". The slot named "0" has no lock or buy buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class HandsUpgrade : MonoBehaviour
{
    /// <summary>
    /// Cost deducted from "AvlblCoins" on purchase, and also the first value counted up into
    /// PriceData when the slot is previewed.
    /// </summary>
    public int HandPrice;
    public int BowSpeed;
    public int BowPricision;
    public int BowStability;
    public string BowName;
    public Text NameData;

    public Text PriceData;
    public Text SpeedData;
    public Text PricisionData;
    public Text StabilityData;
    Button LockButton;
    Button Buy;

    Button Owened;
    Button Selected;
    Image SelectBox;
    GameObject Bow;

    /// <summary>
    /// True when this slot cannot be bought right now, either because it is already owned or coins
    /// are short; recomputed every frame in Update and read by OnBuyClick.
    /// </summary>
    bool condition = true;
    // Start is called before the first frame update
    void Start()
    {
        // Child order is fixed: 0 lock overlay, 1 highlight box, 3 owned button, 4 selected
        // marker, 5 buy button.
        SelectBox = transform.GetChild(1).GetComponent<Image>();
        Selected = transform.GetChild(4).GetComponent<Button>();
        Owened = transform.GetChild(3).GetComponent<Button>();
        // Slot "0" skips lock and buy setup, so LockButton and Buy stay null for it.
        if (this.name != "0")
        {
            LockButton = transform.GetChild(0).GetComponent<Button>();
            Buy = transform.GetChild(5).GetComponent<Button>();
            // An ownership value of 0, which is also what an unsaved key returns, means not yet
            // bought, so the lock overlay and buy button are shown.
            if (PlayerPrefs.GetInt(this.name) == 0)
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

        // Clicking the slot itself previews it, the same as clicking the lock overlay.
        GetComponent<Button>().onClick.AddListener(onLockClick);
        Owened.GetComponent<Button>().onClick.AddListener(onSelectArrow);
        Selected.GetComponent<Button>().onClick.AddListener(onSelectArrow);

    }

    // Update is called once per frame
    void Update()
    {
        // When the unlock-all flag is set, every slot records itself as owned each frame and hides
        // its purchase widgets; the null checks cover slot "0".
        if (PlayerPrefs.GetInt("UnlockAllEquip") >= 1)
        {
            PlayerPrefs.SetInt(this.name, 1);
            if (Buy != null)
                Buy.gameObject.SetActive(false);
            if (LockButton != null)
                LockButton.gameObject.SetActive(false);
        }
        if (this.name != "0")
        {
            // Example: with 500 coins, a price of 300 and the item not owned, condition becomes
            // false so a purchase is allowed; with 200 coins, or once owned, it is true.
            if (PlayerPrefs.GetInt("AvlblCoins") >= HandPrice && PlayerPrefs.GetInt(this.name) == 0)
            {
                condition = false;
            }
            else
            {
                condition = true;

            }
        }
      

        // The selected marker shows only on the slot whose number equals the equipped "Hand"
        // value.
        if (PlayerPrefs.GetInt("Hand") == int.Parse(this.name))
        {
            Selected.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt(this.name) == 0 && this.name != "0")
        {
            Selected.gameObject.SetActive(false);

        }
        else
        {
            Selected.gameObject.SetActive(false);


        }

        // The highlight box follows "Handlt", the last previewed slot, which can differ from the
        // equipped one.
        if (PlayerPrefs.GetInt("Handlt") == int.Parse(this.name))
        {
            SelectBox.enabled = true;
        }
        else
        {
            SelectBox.enabled = false;
        }

    }


    /// <summary>
    /// Previews the slot without equipping it: spawns the menu particle, plays a sound, marks the
    /// slot as highlighted and counts each stat from 0 to its value over one second through iTween,
    /// which calls bowss to bowss3 on this GameObject by name.
    /// </summary>
    public void onLockClick()
    {
        Instantiate(MenuPage.instance.PlayerPartical, MenuPage.instance.playerpoint.transform.position, MenuPage.instance.playerpoint.transform.rotation);
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.PlayerCurrent);
        PlayerPrefs.SetInt("Handlt",int.Parse(this.name));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", HandPrice, "time", 1f, "onupdatetarget", gameObject, "onupdate", "bowss", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowSpeed, "time", 1f, "onupdatetarget", gameObject, "onupdate", "bowss1", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowPricision, "time", 1f, "onupdatetarget", gameObject, "onupdate", "bowss2", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowStability, "time", 1f, "onupdatetarget", gameObject, "onupdate", "bowss3", "easetype", iTween.EaseType.easeOutQuad));

    }

    public void OnBuyClick()
    {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        // condition comes from the most recent Update; when true, the no-coins panel is slid into
        // view instead of buying.
        if (condition)
        {
            Debug.Log("no enough conins .......");
            iTween.MoveTo(MenuPage.instance.NoCoins.gameObject, iTween.Hash("x", 0, "islocal", true, "time", .5f, "delay", .1f, "easetype", "spring"));
            MenuPage.instance.DontHave.text = "YOU DONT HAVE ENOUGH COINS";


        }
        else
        {
            // Ownership is saved before coins are deducted; for example, 500 coins minus a price
            // of 300 leaves 200.
            PlayerPrefs.SetInt(this.name, 1);
            Buy.gameObject.SetActive(false);
            LockButton.gameObject.SetActive(false);
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - HandPrice);
        }

    }
    /// <summary>
    /// Equips the slot by writing both "Hand" and "Handlt", then replays the same particle and stat
    /// count-up as onLockClick.
    /// </summary>
    public void onSelectArrow()
    {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.PlayerCurrent);
        PlayerPrefs.SetInt("Hand", int.Parse(this.name));
        PlayerPrefs.SetInt("Handlt", int.Parse(this.name));
        Debug.Log(PlayerPrefs.GetInt("Hand"));
        Instantiate(MenuPage.instance.PlayerPartical, MenuPage.instance.playerpoint.transform.position, MenuPage.instance.playerpoint.transform.rotation);
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", HandPrice, "time", 1f, "onupdatetarget", gameObject, "onupdate", "bowss", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowSpeed, "time", 1f, "onupdatetarget", gameObject, "onupdate", "bowss1", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowPricision, "time", 1f, "onupdatetarget", gameObject, "onupdate", "bowss2", "easetype", iTween.EaseType.easeOutQuad));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", BowStability, "time", 1f, "onupdatetarget", gameObject, "onupdate", "bowss3", "easetype", iTween.EaseType.easeOutQuad));

    }
    /// <summary>
    /// iTween update callbacks: each writes the current tweened value to its label, and the last
    /// two show it as a percentage.
    /// </summary>
    public void bowss(int newvalue)
    {
        NameData.text = BowName;
        PriceData.text = (newvalue).ToString();

    }
    public void bowss1(int newvalue)
    {

        SpeedData.text = (newvalue).ToString();

    }
    public void bowss2(int newvalue)
    {
        PricisionData.text = (newvalue).ToString() + " %";

    }
    public void bowss3(int newvalue)
    {
        StabilityData.text = (newvalue).ToString() + " %";



    }
}
