/*
 * Aims and fires the networked bow for the local player. Awake sets the Photon nickname from
 * FbLoginScript.instance.myID and tags the object Player or Player2 depending on whether this
 * PhotonView is owned locally, and Update acts only for the owner. A mouse press plays a sound,
 * schedules the crosshair and starts a drag. Holding the button feeds pointer deltas to
 * RotateView, which clamps and applies the aim. Releasing Fire1 hides the bow's nested child,
 * schedules the Release trigger and spawns an arrow through PhotonNetwork. All input is ignored
 * while ScoreManager's BlackBg or ImageSelection is active.
 */
using Photon.Pun;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Shooting : MonoBehaviour
{
    public PhotonView PV;
    Transform cameraView;
    public static Shooting instance;
    Animator anim;
    public string shootingID = string.Empty;

    public GameObject CrossHair;
    public GameObject arrow;

    public GameObject aimCam;

    GameObject arrowGO;
    public string MainValue;

    private Vector3 inputMousePosition = Vector3.zero;
    private Vector3 changeValue = Vector3.zero;
    private float rotateViewX = 0;
    private float rotateViewY = 0;

    private void Awake()
    {
        PV = GetComponent<PhotonView>();
        print(FbLoginScript.instance.myID);



        PhotonNetwork.NickName = FbLoginScript.instance.myID;
        if (PV.IsMine)
        {
            gameObject.tag = "Player";
        }
        else
        {
            gameObject.tag = "Player2";
        }
    }
    void Start()
    {
        instance = this;
        // The child at index PlayerPrefs Bow under the first child is the chosen bow, and its
        // nested grandchild stays hidden until a drag begins.
        transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
        cameraView = transform.Find("CameraView");
        anim = transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).GetComponent<Animator>();
    }
    public void CrossHairOn()
    {
        CrossHair.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        if (PV.IsMine)
        {

            if (Input.GetMouseButtonDown(0) && ScoreManager.instance.BlackBg.activeInHierarchy == false && ScoreManager.instance.ImageSelection.activeInHierarchy == false)
            {
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.Ching);
                // The crosshair appears half a second after the press.
                Invoke("CrossHairOn", 0.5f);
                anim.SetTrigger("String");

                // Zeroing the angles and recording the drag origin makes each drag start from a
                // neutral aim with a zero first delta.
                rotateViewY = 0;
                rotateViewX = 0;
                StartRotateView();
            }

            if (Input.GetMouseButton(0) && ScoreManager.instance.BlackBg.activeInHierarchy == false && ScoreManager.instance.ImageSelection.activeInHierarchy == false)
            {
                // Scaling by 512 over the screen width makes the same swipe fraction turn equally
                // on any resolution; on a 1024-wide screen a 20 px move becomes 20 × 0.5 × 0.5 =
                // 5.
                float dpRate = 512f / (Screen.width * 1f);
                Vector3 rotateSpeedOri = (Input.mousePosition - inputMousePosition) * dpRate * 0.5f;
                inputMousePosition = Input.mousePosition;
                RotateView(rotateSpeedOri);
                transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);

            }

            // This runs after the RotateView call above in the same frame, so while Fire1 is held
            // the yaw just written to this transform is replaced by zero and only cameraView keeps
            // the rotation.
            if (Input.GetButton("Fire1") && ScoreManager.instance.BlackBg.activeInHierarchy == false && ScoreManager.instance.ImageSelection.activeInHierarchy == false)
            {
                transform.localEulerAngles = new Vector3(0, 0, 0);
            }

            // A release also needs FetchingImgName.instance.ArrowFinish to be false.
            if (Input.GetButtonUp("Fire1") && FetchingImgName.instance.ArrowFinish == false && ScoreManager.instance.BlackBg.activeInHierarchy == false && ScoreManager.instance.ImageSelection.activeInHierarchy == false)
            {
                CrossHair.SetActive(false);

                transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

                Invoke("Late2", 0.2f);

                // The arrow spawns at aimCam with yaw offset by −90 and pitch mirrored as 360
                // minus the camera's x angle. It is loaded from the path PhotonPrefabs/ArrowNAME
                // in group 0.
                arrowGO = PhotonNetwork.Instantiate(Path.Combine("PhotonPrefabs", "ArrowNAME"), aimCam.transform.position, Quaternion.Euler(new Vector3(0, aimCam.transform.localEulerAngles.y - 90, 360 - aimCam.transform.localEulerAngles.x)), 0);
                // InitialVelo is set before shootArrow receives the camera angles.
                arrowGO.GetComponent<Arrow>().InitialVelo = new Vector3(120, 0, 0);
                arrowGO.GetComponent<Arrow>().shootArrow(aimCam.transform.localEulerAngles);
            }
        }
    }

    /// <summary>
    /// Returns false when no EventSystem exists, otherwise whether the pointer is over UI.
    /// </summary>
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
    /// changeValue sums every delta since StartRotateView, so each frame adds the total drag ×
    /// deltaTime × 0.5, and a still pointer keeps turning. With a total of 10 at deltaTime 0.02,
    /// that is 0.1° per frame.
    /// </summary>
    public void RotateView(Vector3 rotateSpeed)
    {
        float minXview = -60f;
        float maxXview = 60f;
        float minYview = -30f;
        float maxYview = 30f;

        changeValue += rotateSpeed;
        rotateViewX = rotateViewX + changeValue.x * Time.deltaTime * 0.5f;
        // Y is subtracted, so an upward drag lowers the x angle and tilts the view up.
        rotateViewY = rotateViewY - changeValue.y * Time.deltaTime * 0.5f;

        rotateViewX = rotateViewX > maxXview ? maxXview : rotateViewX;
        rotateViewX = rotateViewX < minXview ? minXview : rotateViewX;
        rotateViewY = rotateViewY > maxYview ? maxYview : rotateViewY;
        rotateViewY = rotateViewY < minYview ? minYview : rotateViewY;

        // After clamping to ±60 yaw and ±30 pitch, the camera gets an extra 89° of yaw and the
        // root gets the bare yaw.
        cameraView.localEulerAngles = new Vector3(rotateViewY, rotateViewX + 89, 0);

        transform.localEulerAngles = new Vector3(0, rotateViewX, 0);
    }
    /// <summary>
    /// Shows the nested bow child again.
    /// </summary>
    void Late()
    {
        transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);

    }

    /// <summary>
    /// Invoked 0.2 s after a Fire1 release.
    /// </summary>
    void Late2()
    {
        anim.SetTrigger("Release");
    }
}
