using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One per mini game level scene ("Lv N"); sets the level's counts when it starts.
/// </summary>
public class GameManager : MonoBehaviour {
    public static GameManager instance;
    public static int arrowCurrent;
    public static int Score;
    public int levelNumber;
    public int arrows = 5;

    void Awake() {
        instance = this;
        levelNumber = int.Parse(SceneManager.GetActiveScene().name.Substring("Lv ".Length));
        arrowCurrent = arrows;
        Score = 0;
    }
}
