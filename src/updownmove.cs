/*
 * Moves the object along its local up axis while left is set and down while right is set, flipping
 * direction after Ltime or Rtime seconds through named Invokes. case1 latches each leg so its
 * Invoke is scheduled only once. If left starts true, case1 must start at 1, or no flip is ever
 * scheduled.
 */
using UnityEngine;

public class updownmove : MonoBehaviour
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
    if(left)
    {
        transform.Translate(Vector3.up * speed*Time.deltaTime);
        if(case1 == 1)
        {
           
            case1 = 2;
             Invoke("left1",Ltime);
           
        }
        
    }
    if(right)
    {
        transform.Translate(Vector3.down * speed*Time.deltaTime);
        if(case1 == 2)
        {
           case1 =1;
        Invoke("right1",Rtime);
        
        }
    }
      

    }
    void left1()
    {
        left=false;
        right = true;
    }
    void right1()
    {
        left=true;
        right =false;
    }
}
