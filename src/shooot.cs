using UnityEngine;

/// <summary>
/// Single-player bow, on the player's bow holder (the holder's children are the bow models in
/// "Bow" order). A release of Fire1 that began on the touch area fires one arrow along the aim.
/// </summary>
public class shooot : MonoBehaviour
{
    public static shooot instance;
    /// <summary>
    /// Arrow prefab: child 0 is the mesh and child 2 the camera that follows the flight.
    /// </summary>
    public GameObject arrow;
    public float speed = 120f;
    public bool isBowTouchArea;
    public Camera arrowCam;

    void Awake()
    {
        instance = this;
    }

    // The saved bow is the one shown; UpgreadIngameEvledex swaps it with BowOff and BowSelector.
    void Start()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            BowOff(i);
        }
        BowSelector(PlayerPrefs.GetInt("Bow"));
    }

    // Pointer down and up of the touch area; a press that starts elsewhere does not aim or shoot.
    public void TouchDown()
    {
        isBowTouchArea = true;
    }

    public void TouchUp()
    {
        isBowTouchArea = false;
    }

    void Update()
    {
        if (Input.GetButtonUp("Fire1") && isBowTouchArea && !ScoresManager.isGameOver && !ScoresManager.isPaused
            && !ScoresManager.instance.boxBg.activeInHierarchy)
        {
            // The hit scripts match the exact name "Arrow", so the "(Clone)" suffix is dropped.
            GameObject go = Instantiate(arrow, transform.position, transform.rotation);
            go.name = "Arrow";
            go.SetActive(true);
            go.GetComponent<Rigidbody>().AddForce(transform.forward * speed, ForceMode.VelocityChange);

            arrowCam = go.transform.GetChild(2).GetComponent<Camera>();
            arrowCam.enabled = true;

            GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ArrowShoot);
        }
    }

    public void BowOff(int i)
    {
        transform.GetChild(i).gameObject.SetActive(false);
    }

    public void BowSelector(int i)
    {
        transform.GetChild(i).gameObject.SetActive(true);
    }
}
