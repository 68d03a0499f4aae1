/*
 * Advances a level through three scene objects. Start hides scenes 2 and 3 after 0.2 s, and Update
 * counts the objects tagged "Target" every frame. When none remain, it schedules a switch to the
 * next scene 2 s later; in board mode the switch also waits until won coins reach a per-stage
 * threshold. count tracks the stage, and one and two each destroy the finished scene, enable the
 * next one and store its number under "SceneNo".
 */
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;

public class SceneChanger : MonoBehaviour
{

    public GameObject Scene1;
    public GameObject Scene2;
    public GameObject Scene3;
    /// <summary>
    /// Stage index: 0 while Scene1 is live, 1 after one(), 2 after two(); Update uses it to choose
    /// which switch to schedule.
    /// </summary>
    public int count;
    public int conditionfor1;
    public int conditionfor2;
    public int conditionfor3;

    public static SceneChanger instance;

    public int SceneTarget = 1;

    /// <summary>
    /// Latches set when a switch is scheduled, so the per-frame checks don't queue repeated Invokes
    /// during the 2 s delay.
    /// </summary>
    public bool only;
    public bool only2;

    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("SceneNo", 1);
        instance = this;
        SceneTarget = 1;
        // OffIt runs before SceneCount, so the count at 0.3 s excludes the targets of the hidden
        // scenes.
        Invoke("OffIt", 0.2f);
        Invoke("SceneCount", 0.3f);
    }
    public void OnTouchArea()
    {
        InGameUIManager.instance.TouchArea.enabled = true;
    }
    // Update is called once per frame
    void Update()
    {

        // FindGameObjectsWithTag returns only active objects, so zero means the current scene's
        // targets are all gone.
        SceneTarget = GameObject.FindGameObjectsWithTag("Target").Length;

        if (!ScoresManager.instance.Board)
        {
            if (InGameUIManager.instance.starflash.isActiveAndEnabled)
            {
                ScoresManager.instance.WonCoinsCal();
            }
            if (SceneTarget == 0 && count == 0 && !only)
            {
                Invoke("one", 2f);
                // The touch area comes back at 1.5 s, before the 2 s scene switch.
                Invoke("OnTouchArea", 1.5f);

                only = true;
            }

            if (SceneTarget == 0 && count == 1 && !only2)
            {
                Invoke("two", 2f);
                Invoke("OnTouchArea", 1.5f);

                only2 = true;
            }
        }

        if (ScoresManager.instance.Board)
        {
            if (InGameUIManager.instance.starflash.isActiveAndEnabled)
            {
                ScoresManager.instance.WonCoinsCal();
            }
            // Example: with conditionfor1 = 50 and wonCoins = 40, a cleared Scene1 stays until
            // coins reach 50.
            if (SceneTarget == 0 && count == 0 && ScoresManager.instance.wonCoins >= conditionfor1)
            {
                targetHit.instance.yes = true;
                if (!only)
                {
                    Invoke("one", 2f);
                    Invoke("OnTouchArea", 3f);
                    only = true;
                }

                targetHit.instance.yes = false;
            }

            if (SceneTarget == 0 && count == 1 && ScoresManager.instance.wonCoins >= conditionfor2)
            {
                targetHit.instance.yes = true;
                if (!only2)
                {
                    Invoke("two", 2f);
                    Invoke("OnTouchArea", 3f);
                    only2 = true;
                }

                targetHit.instance.yes = false;

            }
        }
    }


    private void one()
    {


        shooot.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.set2);

        PlayerPrefs.SetInt("SceneNo", 2);
        Destroy(Scene1);
        Scene2.SetActive(true);

        SceneTarget = GameObject.FindGameObjectsWithTag("Target").Length;

        count = 1;


        // "ones" reads 0 until set below, so this tutorial popup appears once; timeScale 0.1 slows
        // play while it shows.
        if (PlayerPrefs.GetInt("ones") == 0)
        {
            ScoresManager.instance.boxBg.SetActive(true);
            InGameUIManager.instance.MainPopUp.SetActive(true);
            InGameUIManager.instance.MainPopUpText.text = "HIT PARACHUTE AND COLLECT THE COINS";
            Time.timeScale = 0.1f;
            PlayerPrefs.SetInt("ones", 1);
        }
        
    }

    private void two()
    {
        // Only the sound is suppressed when failed, completed or paused; the scene still changes.
        if (!ScoresManager.isFailed && !ScoresManager.isCompleted && !ScoresManager.isPaused)
        {
            shooot.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.set3);
        }
        PlayerPrefs.SetInt("SceneNo", 3);
        ScoresManager.instance.sidecam = true;
        Destroy(Scene2);
        Scene3.SetActive(true);
        count = 2;
        SceneTarget = GameObject.FindGameObjectsWithTag("Target").Length;
    }

    private void SceneCount()
    {
        SceneTarget = GameObject.FindGameObjectsWithTag("Target").Length;
    }

    private void OffIt()
    {
        PlayerPrefs.SetInt("SceneNo", 1);
        Scene2.SetActive(false);
        Scene3.SetActive(false);
    }

}
