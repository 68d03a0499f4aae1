/*
 * Shows the equipment tutorial once: Start registers the static instance and, while "EquipHelp" is
 * 0, schedules StartEquip after 5.2 seconds, which hides the main popup, shows the help overlay
 * and sets the flag.
 */
using UnityEngine;
using UnityEngine.UI;
public class HelpEquipMainIngame : MonoBehaviour
{
    public GameObject Bg;
    public GameObject ClickOn;
    public GameObject ClickOff;
    public GameObject UpgradHere;
    public static HelpEquipMainIngame instance;

    private void Start()
    {
        instance = this;
        if (PlayerPrefs.GetInt("EquipHelp") == 0)
        {
            Invoke("StartEquip", 5.2f);
        }
    }
    public void StartEquip()
    {
        InGameUIManager.instance.MainPopUp.SetActive(false);
        Bg.SetActive(true);
        ClickOn.SetActive(true);
        PlayerPrefs.SetInt("EquipHelp", 1);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
