/*
 * Runs a limited-use scope zoom. Uses are counted in the PlayerPrefs key "Zoom" against the
 * allowance in "ZoomValue", which Start sets to 3 when it is absent. Zoom spends one use, hides
 * the crosshair, turns on the zoom camera, the overlay and two child objects, and schedules
 * allsetagain after 10 s. CloseZoom and allsetagain restore the same state. While zoomed, Update
 * fills the Filling image frame by frame, and with no uses left Zoom opens the purchase popup
 * instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ZoomIn : MonoBehaviour {

    public GameObject ZoomCamera;
    public GameObject crosshair;
    public int time;
    public float temptime;
    public Image Filling;
    public bool yes, onit;
    /// <summary>
    /// Counts down one per frame during a zoom and is reset to 1000 whenever the zoom ends.
    /// </summary>
    public float count = 1000f;

    public static ZoomIn instance;
	// Use this for initialization
	void Start ()
    {
        instance = this;
        this.Invoke("showzoomvalue", 2);
        if (!PlayerPrefs.HasKey("ZoomValue"))
        {
            PlayerPrefs.SetInt("ZoomValue",3);
        }
	}
    public void showzoomvalue()
    {
        // Runs 2 s after Start and shows the remaining uses counted against the bought ZoomValue.
        InGameUIManager.instance.ZoomText.text = (PlayerPrefs.GetInt("ZoomValue") - PlayerPrefs.GetInt("Zoom")).ToString();
    }
    // Update is called once per frame
    void Update()
    {
       if (onit)
        {
            count = count - 1f;
            // The fill depends on frames, not time: after 300 frames count is 700 and the fill is
            // 0.3 × 1.7 = 0.51, and it reaches 1 near frame 588.
            Filling.fillAmount = (1f - count * 0.001f)*1.7f;
        }
    }

    public void Zoom()
    {
        // Example: with ZoomValue 3, the fourth call finds Zoom at 3 and shows the purchase popup.
        if (PlayerPrefs.GetInt("Zoom") < PlayerPrefs.GetInt("ZoomValue"))
        {
            crosshair.GetComponent<MeshRenderer>().enabled = false;
            instance.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            instance.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            PlayerPrefs.SetInt("Zoom", PlayerPrefs.GetInt("Zoom") + 1);
            temptime = Time.time;
            onit = true;
           
            InGameUIManager.instance.ZoomText.text = (PlayerPrefs.GetInt("ZoomValue") - PlayerPrefs.GetInt("Zoom")).ToString();
            iTween.MoveTo(InGameUIManager.instance.UpGreadIngame.gameObject, iTween.Hash("y", -130, "x", -1000, "islocal", true, "time", 1, "delay", 0.1f, "easetype", "spring"));
            InGameUIManager.instance.EquipOff.gameObject.SetActive(false);
            InGameUIManager.instance.EquipOn.gameObject.SetActive(true);
            // The zoom button stays disabled until CloseZoom or allsetagain re-enables it, so a
            // second zoom cannot stack on this one.
            InGameUIManager.instance.zoom.gameObject.GetComponent<Button>().enabled = false;
            GetComponent<Image>().enabled = true;
            ZoomCamera.GetComponent<Camera>().enabled = true;
           
            Debug.Log("in zoom");
         
            // The zoom closes itself after 10 seconds unless CloseZoom cancels this timer first.
            this.Invoke("allsetagain", 10f);
        }
        else
        {
           
            Debug.Log("zoom is off");
            InGameUIManager.instance.MainPopUp.SetActive(true);
            InGameUIManager.instance.ZoomPurchesBtn.SetActive(true);
            InGameUIManager.instance.MainPopUpText.text = "YOUR ZOOM LIMIT IS OVER YOU HAVE TO PURCHASE ZOOM";

            ScoresManager.instance.boxBg.SetActive(true);
        }
    }
    void sayyes()
    {
        yes = true;
    }

    public void CloseZoom()
    {
        // A later zoom must not be shut by this one's auto-close.
        CancelInvoke("allsetagain");
        onit = false;
        count =1000f;
        Filling.fillAmount = 0f;
        crosshair.GetComponent<MeshRenderer>().enabled = true;
        instance.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        instance.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        GetComponent<Image>().enabled = false;
        ZoomCamera.GetComponent<Camera>().enabled = false;
        InGameUIManager.instance.zoom.gameObject.GetComponent<Button>().enabled = true;
       
            yes = false;
            Debug.Log("in update");
    }

    /// <summary>
    /// Closes the zoom on the timer, undoing every change Zoom made to the crosshair, the children,
    /// the overlay, the camera and the button.
    /// </summary>
    void allsetagain()
    {
        onit = false;
        count = 1000f;
        Filling.fillAmount = 0f;
        crosshair.GetComponent<MeshRenderer>().enabled = true;
        instance.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        instance.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        GetComponent<Image>().enabled = false;
        ZoomCamera.GetComponent<Camera>().enabled = false;
        InGameUIManager.instance.zoom.gameObject.GetComponent<Button>().enabled = true;
        yes = false;
        Debug.Log("in update");
    }
}
