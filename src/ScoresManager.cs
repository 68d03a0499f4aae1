using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One per level scene: the level's flags, its won coins and its end (complete or failed).
/// </summary>
public class ScoresManager : MonoBehaviour
{
    public static ScoresManager instance;
    public static bool isGameOver, isPaused, isCompleted, isFailed;

    public bool FreeCoins, balloons, Bottle, Frisbee, BoardComplete, Board, TargetStable, sidecam;
    public GameObject boxBg, compBox, failBox;
    public Transform obj;
    public int wonCoins;
    public int targetCoins = 100;

    // Targets already paid for; targetHit retags a hit target "Ground" and removes it 2 s later.
    private List<GameObject> hitTargets = new List<GameObject>();

    void Awake()
    {
        instance = this;
        isGameOver = false;
        isPaused = false;
        isCompleted = false;
        isFailed = false;
    }

    void Update()
    {
        WonCoinsCal();

        // The level is complete when SceneChanger's last stage has no target left.
        if (!isGameOver && SceneChanger.instance && SceneChanger.instance.count == 2
            && GameObject.FindGameObjectsWithTag("Target").Length == 0
            && (!Board || wonCoins >= SceneChanger.instance.conditionfor3))
        {
            isCompleted = true;
            isGameOver = true;
            boxBg.SetActive(true);
            compBox.SetActive(true);
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") + wonCoins);
            if (!FreeCoins)
            {
                // The scene name is the level number; the unlock is only ever raised.
                int next = int.Parse(SceneManager.GetActiveScene().name) + 1;
                if (PlayerPrefs.GetInt("UnlockLevel") < next)
                {
                    PlayerPrefs.SetInt("UnlockLevel", next);
                }
            }
        }
    }

    // The level's pause and resume buttons: aiming, shooting and the stage change wait while paused.
    public void Pause()
    {
        isPaused = true;
    }

    public void Resume()
    {
        isPaused = false;
    }

    public void WonCoinsCal()
    {
        // Frozen once the level is over, so the coins shown stay as they were paid.
        if (isGameOver)
        {
            return;
        }
        foreach (GameObject go in GameObject.FindGameObjectsWithTag("Ground"))
        {
            if (go.GetComponent<targetHit>() != null && !hitTargets.Contains(go))
            {
                hitTargets.Add(go);
            }
        }
        wonCoins = hitTargets.Count * targetCoins;
    }

    // A failed level pays nothing.
    public void failscorecal()
    {
        if (!isGameOver)
        {
            wonCoins = 0;
        }
    }

    public void LevelFail()
    {
        if (isGameOver)
        {
            return;
        }
        isFailed = true;
        isGameOver = true;
        boxBg.SetActive(true);
        failBox.SetActive(true);
    }
}
