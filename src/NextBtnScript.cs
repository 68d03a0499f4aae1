/*
 * Advances to the next numbered scene when the attached button is pressed. In free-coins mode it
 * slides in the locked-level panel instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NextBtnScript : MonoBehaviour {


	// Use this for initialization
	void Start () {
		Button btn = GetComponent<Button> ();
		btn.onClick.AddListener (TaskOnClick);
	}

	void TaskOnClick(){
		if (!ScoresManager.instance.FreeCoins)
        {
            SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
          
            InGameUIManager.instance.waitLoad.SetActive(true);
            // Scene names must be integers: from scene "3" this loads "4", and a non-numeric name
            // makes int.Parse throw.
            SceneManager.LoadScene((int.Parse(SceneManager.GetActiveScene().name) + 1).ToString());
        }
        if (ScoresManager.instance.FreeCoins)

        {
            iTween.MoveTo(InGameUIManager.instance.DontHave.gameObject, iTween.Hash("x", 0f, "islocal", true, "time", .5f, "delay", .1f));
            InGameUIManager.instance.DontText.text = "YOUR NEXT LEVEL OF FREE COINS IS LOCKED GO TO HOME AND TRY TO UNLOCK LEVEL";
        }

	}
}
