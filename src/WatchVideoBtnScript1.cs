/*
 * Wires this object's Button to a handler that only prints a message to the console.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class WatchVideoBtnScript1 : MonoBehaviour
{
    private void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnBtnClick);
    }
    private void OnBtnClick()
    {
        print("Inside Watch Video");
    }
}
