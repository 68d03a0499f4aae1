/*
 * Drives one bow entry of the shop shown during play. The GameObject's name is the bow number and
 * also its PlayerPrefs ownership key. Start wires child buttons by index, and Update polls
 * PlayerPrefs each frame to show the lock, buy, highlight and selected states, with the highlight
 * tied to the equipped "Bow". Clicking the entry equips the bow at once and swaps the bow on the
 * player through shooot. Buying spends "AvlblCoins" and flashes cutshine for half a second.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgreadIngameEvledex : MonoBehaviour
{
    public int BowPrice;

    private Button LockButton;
    private Button Buy;
    private Button Owened;
    private Button Selected;
    private Image SelectBox;
    private GameObject Bow;
    /// <summary>
    /// True means OnBuyClick refuses the purchase; Update sets it from the coins, BowPrice and
    /// ownership.
    /// </summary>
    private bool condition = true;

    
    private void Start()
    {
        SelectBox = transform.GetChild(1).GetComponent<Image>();
        Selected = transform.GetChild(4).GetComponent<Button>();
        Owened = transform.GetChild(3).GetComponent<Button>();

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

        // A click on the entry itself equips the bow, while the lock button only records the
        // highlight.
        GetComponent<Button>().onClick.AddListener(onSelectArrow);
        Owened.GetComponent<Button>().onClick.AddListener(onSelectArrow);
        Selected.GetComponent<Button>().onClick.AddListener(onSelectArrow);
    }

    private void Update()
    {
        if (PlayerPrefs.GetInt("UnlockAllEquip") >= 1 && name != "0")
        {
            PlayerPrefs.SetInt(name, 1);
            Buy.gameObject.SetActive(false);
            LockButton.gameObject.SetActive(false);
        }
        if (name != "0")
        {
            if (PlayerPrefs.GetInt("AvlblCoins") >= BowPrice && PlayerPrefs.GetInt(name) == 0)
            {
                // Check is only switched on here, whenever this entry is affordable and not owned.
                InGameUIManager.instance.Check.gameObject.SetActive(true);
                condition = false;
            }
            else
            {
                condition = true;
            }
        }
        if (PlayerPrefs.GetInt("Bow") == int.Parse(name))
        {
            SelectBox.enabled = true;
            Selected.gameObject.SetActive(true);
        }
        else if (PlayerPrefs.GetInt(name) == 0 && name != "0")
        {
            SelectBox.enabled = false;
            Selected.gameObject.SetActive(false);
        }
        else
        {
            SelectBox.enabled = false;
            Selected.gameObject.SetActive(false);
        }
    }

    public void onLockClick()
    {
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        PlayerPrefs.SetInt("Bowslt", int.Parse(name));
    }
    public void offcutshine()
    {
        InGameUIManager.instance.cutshine.SetActive(false);
    }
    public void OnBuyClick()
    {
        if (condition)
        {
            Debug.Log("no enough conins .......");
            SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
            iTween.MoveTo(InGameUIManager.instance.DontHave.gameObject, iTween.Hash("x", 0.0f, "islocal", true, "time", 0.5f, "delay", 0.1f));
            InGameUIManager.instance.DontText.text = "YOU DONT HAVE ENOUGH COINS";
        }
        else
        {
            SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.CutAudio);
            InGameUIManager.instance.cutshine.SetActive(true);

            // offcutshine hides the cutshine flash 0.5 s later; Invoke finds that method by its
            // name.
            this.Invoke("offcutshine", 0.5f);
            PlayerPrefs.SetInt(name, 1);
            Buy.gameObject.SetActive(false);
            LockButton.gameObject.SetActive(false);
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") - BowPrice);
        }
    }

    public void onSelectArrow()
    {
        ToCheckCrossHair.instance.once = false;
        SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
        // BowOff has to read "Bow" before the next lines overwrite it, so that the old bow is the
        // one turned off.
        shooot.instance.BowOff(PlayerPrefs.GetInt("Bow"));
        // After 2 s, offbow passes the newly stored "Bow" to BowSelector, which brings up the new
        // bow.
        this.Invoke("offbow", 2);
        PlayerPrefs.SetInt("Bow", int.Parse(name));
        PlayerPrefs.SetInt("Bowslt", int.Parse(name));
        Debug.Log(PlayerPrefs.GetInt("Bow"));
        ToCheckCrossHair.instance.CrossHair.GetComponent<MeshRenderer>().enabled = true;
        // Walks a fixed child path under the player, indexed by the new bow number, and enables
        // one object there; the path depends on the player prefab's hierarchy.
        ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
    }
    public void offbow()
    {
        shooot.instance.BowSelector(PlayerPrefs.GetInt("Bow"));
    }
}
