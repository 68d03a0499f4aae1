/*
 * Turns mouse movement into yaw and pitch for the aiming view while the fire button is held,
 * within limits set around the starting angle. Update rotates only while aiming and snaps to a
 * fixed angle on press. Through Late and Late2 it shows or hides an object under the selected bow
 * 0.2 s after press or release.
 */
using UnityEngine;
[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour {

	bool aiming;

	public static MouseLook instance;
	public enum RotationAxes { MouseXAndY = 0, MouseX = 1, MouseY = 2 }
	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 15F;
	public float sensitivityY = 15F;
	
	public float minimumX = -360F;
	public float maximumX = 360F;
	
	public float minimumY = -60F;
	public float maximumY = 60F;
	
	float rotationY = 0f;
	void Update ()
	{
		float rotationX = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX;
		
		rotationX = Mathf.Clamp (rotationX, minimumX, maximumX);

		rotationY += Input.GetAxis ("Mouse Y") * sensitivityY;
			rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);

        if (!ScoresManager.isGameOver && !ScoresManager.isPaused)
        {
            if (Input.GetButton("Fire1") && !ScoresManager.instance.boxBg.activeInHierarchy)
            {
                // Without the bow touch area the method returns here, which skips aiming and the
                // release check for this frame.
                if (!shooot.instance.isBowTouchArea)
                {
                    return;
                }
                aiming = true;
                transform.localEulerAngles = new Vector3(0, 90, 0);
                Invoke("Late", 0.2f);
            }

            // On the press frame the (0,90,0) snap stays in place; on later held frames this line
            // overwrites it with the clamped mouse rotation.
            if (!Input.GetButtonDown("Fire1") && aiming)
            {
                transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);

            }
            if (Input.GetButtonUp("Fire1"))
            {
                aiming = false;
                Invoke("Late2", 0.2f);
            }
        }

    }
    void Late()
    {
        transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(true);
    }

    void Late2()
    {
        transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);

    }


    Vector3 initAngle;
	void Start ()
	{
        instance = this;
        // Make the rigid body not change rotation
    transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(0).transform.GetChild(0).gameObject.SetActive(false);
if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
		initAngle=transform.localEulerAngles;
		// Inspector limits are replaced here: yaw stays within 50 degrees either side of the
		// start, and pitch input runs from 50 below to 20 above start x. With start x at 0, the
		// applied pitch -rotationY spans -20 to 50.
		minimumX=initAngle.y-50;
		maximumX=initAngle.y+50;
		minimumY=initAngle.x-50;
		maximumY=initAngle.x+20;
	}
}
