/*
 * Swings the object back and forth around its local z axis at speed degrees per second. It turns
 * one way for Ltime seconds, then the other way for Rtime seconds.
 */
using UnityEngine;

public class LeftRightRotator : MonoBehaviour
{
    public float speed;
    public float Ltime;
    public float Rtime;
    public bool left;
    public bool right;
    public int case1;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (left == true)
        {
            transform.Rotate(Vector3.forward * speed * Time.deltaTime);

            if (case1 == 1)
            {
                // Changing case1 to 2 means only one swap is queued per leg. If case1 starts at
                // anything other than 1 while left is set, the rotation never reverses.
                case1 = 2;
                Invoke("left1", Ltime);
            }
        }

        
        if (right == true)
        {
            transform.Rotate(Vector3.back * speed * Time.deltaTime);

            if (case1 == 2)
            {
                case1 = 1;
                Invoke("right1", Rtime);
            }
        }



    }

    void left1()
    {
        left = false;
        right = true;
    }

    void right1()
    {
        left = true;
        right = false;
    }
}
