/*
 * Turns a target into falling debris when an object named "Arrow" hits it, and removes the target
 * after contact with the ground. A hit resets Time.timeScale to 1 and starts waitAndGo with a
 * 0.1-second delay. DestroySelf decides removal from ScoresManager.Board and the yes flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class targetHit : MonoBehaviour
    {
     public static targetHit instance;
    /// <summary>
    /// Read only while ScoresManager.Board is true; in that case the target is removed only if yes
    /// is set.
    /// </summary>
    public bool yes;
    // Use this for initialization
    void Start ()
      {


      instance=this ;


        }

    // Update is called once per frame
    void Update ()
      {




      }

    void OnCollisionEnter (Collision other)
      {



      if (other.gameObject.name == "Arrow")
        {



        Time.timeScale = 1f;


        StartCoroutine (waitAndGo (0.1f, other.gameObject));

        }
      // After a hit retags a falling target as Ground, any other target it lands on takes this
      // path and removes itself too.
      if(other.gameObject.tag == "Ground")
      {
        DestroySelf();
      }


      }

    IEnumerator waitAndGo (float waitTime, GameObject other)
      {

        if(gameObject.name =="Dorrin")
        {
          transform.tag ="Ground";
        }
      yield return new WaitForSeconds (waitTime);
      // Runs only while this object has no Rigidbody, so a target that already received one here
      // ignores later arrows.
      if (GetComponent<Rigidbody> () == null) {
        Destroy (other.gameObject.GetComponent<Rigidbody>());
        transform.tag = "Ground";
        if (gameObject.layer != 9 && !ScoresManager.instance.TargetStable) 
              {
                      // Unity needs a convex MeshCollider under a non-kinematic Rigidbody. The
                      // impulse works out to (1, 0.5, 0) * 2 = (2, 1, 0).
                      GetComponent<MeshCollider>().convex = true;
                      gameObject.AddComponent<Rigidbody>();
                      GetComponent<Rigidbody>().AddForce(new Vector3(1, 0.5f, 0) * 2, ForceMode.Impulse);
              
              }
        if (GetComponent<MoverRotator> () != null) {
          Destroy (GetComponent<MoverRotator>());
        }
        if (GetComponent<Animator> () != null) {
        GetComponent<Animator> ().enabled = false;
        }

        // Layer 9 targets get no physics and are not scheduled for removal by a hit.
        if(gameObject.layer != 9)
        {
          DestroySelf();
        }







      }
      }
      public void DestroySelf()
      {
      if(ScoresManager.instance.Board==false)
      {
              Destroy(gameObject,2);
      }
      if(ScoresManager.instance.Board == true)
      {
         if(yes)
        {
             Destroy(gameObject,2);
        }
      }
      }



    }
