/*
 * Plays the in-game tutorial as a timed chain. Start registers the static instance and schedules
 * StartPause after 5.5 seconds while "IngameHelp" is 0. Each step hides the previous highlight,
 * shows the next one and uses Invoke by method name to schedule the following step two seconds
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

public class HelpMainScriptIngame : MonoBehaviour
{
    public GameObject Bg1ForPause;
    public GameObject Bg2ForTargetCoins;
    public GameObject Bg3ForTotalCoins;
    public GameObject Bg4ForMoves;

    public GameObject PauseText;
    public GameObject TargetText;
    public GameObject TotalCoinsText;
    public GameObject NoOfMoveText;

    public GameObject TouchAreaMain;
    public GameObject TouchAreaTextHelp;
    public GameObject AimTarget;

    public static HelpMainScriptIngame instance;

    private void Start()
    {
        instance = this;
        if (PlayerPrefs.GetInt("IngameHelp") == 0)
        {
            Invoke("StartPause", 5.5f);
        }
    }

    public void StartPause()
    {
        Bg1ForPause.SetActive(true);
        PauseText.SetActive(true);
        Invoke("StartTarget", 2f);
    }

    public void StartTarget()
    {
        Bg1ForPause.SetActive(false);
        PauseText.SetActive(false);
        Bg2ForTargetCoins.SetActive(true);
        TargetText.SetActive(true);
        Invoke("StartTotalCoins", 2f);
    }
    public void StartTotalCoins()
    {
        Bg2ForTargetCoins.SetActive(false);
        TargetText.SetActive(false);
        Bg3ForTotalCoins.SetActive(true);
        TotalCoinsText.SetActive(true);
        Invoke("StartNoOfMove", 2f);

    }

    public void StartNoOfMove()
    {
        Bg3ForTotalCoins.SetActive(false);
        TotalCoinsText.SetActive(false);
        Bg4ForMoves.SetActive(true);
        NoOfMoveText.SetActive(true);
        Invoke("TouchArea", 2f);


    }
    /// <summary>
    /// Final step: leaves the touch-area hint showing and sets "IngameHelp" to 1 so the chain does
    /// not start on later loads.
    /// </summary>
    public void TouchArea()
    {
        NoOfMoveText.SetActive(false);
        TouchAreaTextHelp.SetActive(true);
        PlayerPrefs.SetInt("IngameHelp", 1);
    }



    // Update is called once per frame
    void Update()
    {

    }
}
