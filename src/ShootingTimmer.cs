/*
 * Counts down from count seconds. OnEnable records the start time through temp, and each Update
 * shows the whole seconds left and sets the fill image from them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ShootingTimmer : MonoBehaviour
{
    public int time;
    public float count = 10;
    public float tempTime;
    public Text PrintTime;
    public Image Filling;
    public static ShootingTimmer instance;
    public GameObject timmer;
    // Use this for initialization
    void Start()
    {
        instance = this;
    }

    private void OnEnable()
    {
        temp();
        instance = this;
    }
    // Update is called once per frame
    void Update()
    {
        // With count 10 and 3.7 s elapsed, (int)3.7 = 3 and time = 7, so the fill is 7 × 0.03 =
        // 0.21. A full 10 gives 0.3.
        time = (int)(count - (int)(Time.time - tempTime));
        PrintTime.text = (time.ToString());
        Filling.fillAmount = time * 0.03f;

    }

    public void temp()
    {
        tempTime = Time.time;
        Debug.Log("temptime" + tempTime);
    }

}
