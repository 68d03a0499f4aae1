/*
 * Slides the object back and forth along its local z axis at speed units per second. Each leg
 * lasts Ltime or Rtime seconds, and then a delayed call swaps the left and right flags.
 */
using UnityEngine;

public class LeftRightMove : MonoBehaviour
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
            transform.Translate(Vector3.forward * speed * Time.deltaTime);

            if (case1 == 1)
            {
                // Changing case1 before calling Invoke keeps later frames from scheduling the swap
                // again. If case1 does not match the current leg, the object never reverses.
                case1 = 2;
                Invoke("left1", Ltime);
            }
        }

        
        if (right == true)
        {
            transform.Translate(Vector3.back * speed * Time.deltaTime);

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
