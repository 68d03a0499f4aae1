/*
 * Drives the bow aim without networking. Update turns pointer drags into clamped yaw and pitch
 * through RotateView, but only while shooot.instance.isBowTouchArea is true. Each early return
 * ends that frame's Update, so the later blocks are skipped too. Holding the pointer schedules
 * Late to show the bow's nested child 0.2 s later, and a Fire1 release schedules Late2 to hide it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ShootingPlayerController : MonoBehaviour
{
    Transform cameraView;
    public static ShootingPlayerController instance;

    private Vector3 inputMousePosition = Vector3.zero;
    private Vector3 changeValue = Vector3.zero;
    private float rotateViewX = 0;
    private float rotateViewY = 0;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        // The index comes from the Bow preference. The nested child is hidden at start.
        transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

        cameraView = transform.Find("CameraView");
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            // A press outside the touch area leaves the previous angles and drag origin unchanged.
            if (!(shooot.instance.isBowTouchArea))
            {
                return;
            }
            rotateViewY = 0;
            rotateViewX = 0;
            StartRotateView();
        }

        if (Input.GetMouseButton(0))
        {
            if (!(shooot.instance.isBowTouchArea))
            {
                return;
            }
            float dpRate = 512f / (Screen.width * 1f);
            Vector3 rotateSpeedOri = (Input.mousePosition - inputMousePosition) * dpRate * 0.5f;
            inputMousePosition = Input.mousePosition;
            RotateView(rotateSpeedOri);
            // This is queued on every held frame, so Late keeps running 0.2 s behind each frame.
            Invoke("Late", 0.2f);
        }

        // Only this hold check looks at ScoresManager.boxBg. The release below has no such
        // condition.
        if (Input.GetButton("Fire1") && ScoresManager.instance.boxBg.activeInHierarchy == false)
        {
            if (shooot.instance.isBowTouchArea==false)
            {
                return;
            }
            transform.localEulerAngles = new Vector3(0, 0, 0);
        }
        if (Input.GetButtonUp("Fire1"))
        {
            Invoke("Late2", 0.2f);

        }


    }

    private bool PointerOverUI()
    {
        if (EventSystem.current == null)
        {
            return false;
        }
        if (EventSystem.current.IsPointerOverGameObject())
        {
            return true;
        }
        return false;
    }


    public void StartRotateView()
    {
        inputMousePosition = Input.mousePosition;
        changeValue = Vector3.zero;
    }

    /// <summary>
    /// Uses the same accumulated-drag math as the networked shooter, clamping to ±60 yaw and ±30
    /// pitch.
    /// </summary>
    public void RotateView(Vector3 rotateSpeed)
    {
        float minXview = -60f;
        float maxXview = 60f;
        float minYview = -30f;
        float maxYview = 30f;

        changeValue += rotateSpeed;
        rotateViewX = rotateViewX + changeValue.x * Time.deltaTime * 0.5f;
        rotateViewY = rotateViewY - changeValue.y * Time.deltaTime * 0.5f;

        rotateViewX = rotateViewX > maxXview ? maxXview : rotateViewX;
        rotateViewX = rotateViewX < minXview ? minXview : rotateViewX;
        rotateViewY = rotateViewY > maxYview ? maxYview : rotateViewY;
        rotateViewY = rotateViewY < minYview ? minYview : rotateViewY;

        cameraView.localEulerAngles = new Vector3(rotateViewY, rotateViewX + 89, 0);

        transform.localEulerAngles = new Vector3(0, rotateViewX, 0);
    }

    void Late()
    {
        transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the nested bow child 0.2 s after Fire1 goes up.
    /// </summary>
    void Late2()
    {
        transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
    }
}
