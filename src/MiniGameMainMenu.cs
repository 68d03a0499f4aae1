using UnityEngine;
using UnityEngine.SceneManagement;
public class MiniGameMainMenu : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		// Seed the level on first launch so Play opens "Lv 1", not "Lv 0".
		if ( !PlayerPrefs.HasKey("MiniLevelNo") ) {
			PlayerPrefs.SetInt ("MiniLevelNo",1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("in update");
	}
	public void OnPlayBtnClick ()
	{
		Debug.Log("in play");
		SceneManager.LoadScene ("Lv " + PlayerPrefs.GetInt ("MiniLevelNo"));
	}
	public void HomeBtn() {
		Debug.Log("in play");
		SceneManager.LoadScene("Home");
	}
}
