/*
 * Hooks the attached Button's click to load the scene named "Store", replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StoreBtnScript : MonoBehaviour
  {
  // Use this for initialization
  void Start ()
    {
    GetComponent<Button> ().onClick.AddListener (OnBtnClick);
    }

  void OnBtnClick ()
    {
    SceneManager.LoadScene ("Store");
    }

  }
