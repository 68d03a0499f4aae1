/*
 * Returns to the Home scene when the attached Button is clicked, after playing the click sound and
 * showing the loading overlay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class HomeBtnScript : MonoBehaviour
{
	
	void Start()
	{
		Button btn = gameObject.GetComponent<Button>();
		btn.onClick.AddListener(TaskOnClick);
	}

	void TaskOnClick()
	
		{
			Debug.Log ("HomeBtnClicked");
			SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
		InGameUIManager.instance.waitLoad.SetActive(true);
		SceneManager.LoadScene("Home");
	}

   
}
