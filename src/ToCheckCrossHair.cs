/*
 * Watches the level every frame and, once per load, either shows a bow-upgrade hint or hides the
 * bow scope behind a warning popup. The choice depends on the active scene's numeric name and the
 * saved "Bow" and "SceneNo" values. Start publishes the instance and, two seconds later, wait
 * raises check, which gates all of Update. Every branch also requires ScoresManager to report no
 * failure, completion or pause, with its boxBg hidden. The first flag latches the hint branches
 * and once latches the scope branches, so each family fires at most once per component lifetime.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ToCheckCrossHair : MonoBehaviour
    {
    // Start is called before the first frame update
    public GameObject CrossHair;
    /// <summary>
    /// Latch for the scope branches: each checks it and sets it, and nothing in this class clears
    /// it. Being public and serialized, a value preset in the Inspector would suppress those
    /// branches.
    /// </summary>
    public bool once;
     /// <summary>
     /// Stays false until wait runs, so Update does nothing for the first two seconds after Start.
     /// </summary>
     public bool check;
      /// <summary>
      /// Latch for the hint branches, separate from once, so a hint and a scope warning don't block
      /// each other.
      /// </summary>
      public bool first;
     /// <summary>
     /// Set in Start, so it holds nothing before this component starts, and the last one to start
     /// wins.
     /// </summary>
     public static ToCheckCrossHair instance;

    void Start()
    {
        instance=this;

        // Invoke finds the method by name, so renaming wait without changing this string means
        // check never becomes true.
        Invoke("wait",2f);
    }
    public void wait()
    {
        check=true;
    }
    public void CloseCressPopup()
    {
      // Scheduled seven seconds after a scope branch fires. It only hides the popup and does not
      // re-enable the crosshair or the scope object.
      InGameUIManager.instance.CrossPopup.SetActive(false);
    }
    // Update is called once per frame
    void Update()
      {
      if(check)
      {
       // Hint branches apply only with SceneNo 1, and each needs an exact scene number paired with
       // one bow level: 4 with Bow 0, 8 with 1, 12 with 2, 15 with 3, 18 with 4. A player who
       // passes that scene without the matching bow gets no hint. int.Parse throws FormatException
       // if the active scene's name is not an integer, and it would do so on every frame once
       // check is on.
       if(int.Parse(SceneManager.GetActiveScene().name)==4 && PlayerPrefs.GetInt("Bow")==0 
        && PlayerPrefs.GetInt("SceneNo" ) == 1 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && first == false)
      {
      Debug.Log("off it bro");
       // The popup's fourth child (index 3) is switched on as well, so MainPopUp needs at least
       // four children in a fixed order.
       InGameUIManager.instance.MainPopUp.SetActive(true);
     InGameUIManager.instance.MainPopUp.transform.GetChild(3).gameObject.SetActive(true);
          InGameUIManager.instance.MainPopUpText.text = "UPGRADING THE BOW WILL HELP IN COMPLETING THE LEVELS";
           // Setting first here makes every later hint condition fail, including those checked
           // further down in this same frame.
           first = true;
      }

     // Hint for scene 8 when the saved bow is level 1.
     if(int.Parse(SceneManager.GetActiveScene().name)==8 && PlayerPrefs.GetInt("Bow")==1 
        && PlayerPrefs.GetInt("SceneNo" ) == 1 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && first == false)
      {
      Debug.Log("off it bro");
      InGameUIManager.instance.MainPopUp.SetActive(true);
      InGameUIManager.instance.MainPopUp.transform.GetChild(3).gameObject.SetActive(true);
      InGameUIManager.instance.MainPopUpText.text = "UPGRADING THE BOW WILL HELP IN COMPLETING THE LEVELS";
      first = true;
      }


       // Hint for scene 12 with bow level 2.
       if(int.Parse(SceneManager.GetActiveScene().name)==12 && PlayerPrefs.GetInt("Bow")==2 
        && PlayerPrefs.GetInt("SceneNo" ) == 1 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && first == false)
      {
      Debug.Log("off it bro");
       InGameUIManager.instance.MainPopUp.SetActive(true);
      InGameUIManager.instance.MainPopUp.transform.GetChild(3).gameObject.SetActive(true);
          InGameUIManager.instance.MainPopUpText.text = "UPGRADING THE BOW WILL HELP IN COMPLETING THE LEVELS";
           first = true;
      }

      // Hint for scene 15 with bow level 3.
      if(int.Parse(SceneManager.GetActiveScene().name)==15  && PlayerPrefs.GetInt("Bow")==3 
        && PlayerPrefs.GetInt("SceneNo" ) == 1 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && first == false)
      {
      Debug.Log("off it bro");
             InGameUIManager.instance.MainPopUp.SetActive(true);
      InGameUIManager.instance.MainPopUp.transform.GetChild(3).gameObject.SetActive(true);
          InGameUIManager.instance.MainPopUpText.text = "UPGRADING THE BOW WILL HELP IN COMPLETING THE LEVELS";
           first = true;
      }

       // Hint for scene 18 with bow level 4. Each hint branch has a distinct Bow value, so at most
       // one can match.
       if(int.Parse(SceneManager.GetActiveScene().name)==18  && PlayerPrefs.GetInt("Bow")==4 
        && PlayerPrefs.GetInt("SceneNo" ) == 1 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false   && first == false)
      {
      Debug.Log("off it bro");
      InGameUIManager.instance.MainPopUp.SetActive(true);
     InGameUIManager.instance.MainPopUp.transform.GetChild(3).gameObject.SetActive(true);
          InGameUIManager.instance.MainPopUpText.text = "UPGRADING THE BOW WILL HELP IN COMPLETING THE LEVELS";
           first = true;
      }



      // Scope branches for SceneNo 3 use >= instead of ==, so every scene at or past a bow's
      // threshold triggers. For example, Bow 0 in scene 6 satisfies >= 4. Thresholds rise with the
      // bow: 4, 8, 12, 15, 18, 21, 23 and 25 for Bow 0 through 7. Each Bow value appears once per
      // SceneNo, so at most one scope branch matches in a frame. A SceneNo other than 1, 2 or 3
      // matches no branch at all.
      if(int.Parse(SceneManager.GetActiveScene().name)>=4 && PlayerPrefs.GetInt("Bow")==0 
        && PlayerPrefs.GetInt("SceneNo" ) == 3 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");

     // Hides the crosshair mesh without deactivating the CrossHair object itself.
     CrossHair.GetComponent<MeshRenderer>().enabled=false;

     // Walks a fixed child path under the player and uses the saved Bow value as a child index.
     // The player's first child therefore needs one child per bow level in Bow order, each with
     // the same nesting down to the final index 1. A missing child throws before once is set, so
     // the same branch throws again on every following frame.
     ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         // Closes the popup after seven seconds through a string Invoke, so renaming
         // CloseCressPopup breaks it. Because once is set, only one close is ever scheduled.
         Invoke("CloseCressPopup",7);

            // Set only after the popup is shown, which also stops the scope branches below from
            // matching this frame.
            once = true;
      }
       // Scope branch for Bow 1 from scene 8 onward.
       if(int.Parse(SceneManager.GetActiveScene().name)>=8 && PlayerPrefs.GetInt("Bow")==1 
        && PlayerPrefs.GetInt("SceneNo" ) == 3 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");

      CrossHair.GetComponent<MeshRenderer>().enabled=false;

      ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);

             once = true;
      }
          // Bow 2 from scene 12 onward.
          if(int.Parse(SceneManager.GetActiveScene().name)>=12 && PlayerPrefs.GetInt("Bow")==2 
        && PlayerPrefs.GetInt("SceneNo" ) == 3 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");

      CrossHair.GetComponent<MeshRenderer>().enabled=false;

      ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);

            once = true;
      }

      // Bow 3 from scene 15 onward.
      if(int.Parse(SceneManager.GetActiveScene().name)>=15 && PlayerPrefs.GetInt("Bow")==3 
        && PlayerPrefs.GetInt("SceneNo" ) == 3 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");
            CrossHair.GetComponent<MeshRenderer>().enabled=false;

            ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);

            once = true;
      }

       // Bow 4 from scene 18 onward.
       if(int.Parse(SceneManager.GetActiveScene().name)>=18 && PlayerPrefs.GetInt("Bow")==4 
        && PlayerPrefs.GetInt("SceneNo" ) == 3 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");

       CrossHair.GetComponent<MeshRenderer>().enabled=false;

      ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);

            once = true;
      }

       // Bow 5 from scene 21 onward.
       if(int.Parse(SceneManager.GetActiveScene().name)>=21 && PlayerPrefs.GetInt("Bow")==5 
        && PlayerPrefs.GetInt("SceneNo" ) == 3 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");

       CrossHair.GetComponent<MeshRenderer>().enabled=false;

      ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);

            once = true;
      }

       // Bow 6 from scene 23 onward; the gap between thresholds narrows here from three scenes to
       // two.
       if(int.Parse(SceneManager.GetActiveScene().name)>=23 && PlayerPrefs.GetInt("Bow")==6 
        && PlayerPrefs.GetInt("SceneNo" ) == 3 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");
    CrossHair.GetComponent<MeshRenderer>().enabled=false;

     ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);

            once = true;
      }

       // Bow 7 from scene 25 onward. With SceneNo 3, any Bow above 7 matches no branch.
       if(int.Parse(SceneManager.GetActiveScene().name)>=25 && PlayerPrefs.GetInt("Bow")==7 
        && PlayerPrefs.GetInt("SceneNo" ) == 3 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");

      CrossHair.GetComponent<MeshRenderer>().enabled=false;

      ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);

            once = true;
      }
      //scene 2
        
       if(int.Parse(SceneManager.GetActiveScene().name)>=8 && PlayerPrefs.GetInt("Bow")==0 
        && PlayerPrefs.GetInt("SceneNo" ) == 2 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");
         CrossHair.GetComponent<MeshRenderer>().enabled=false;

      ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);
      once = true;
      }
      //Scene1
       if(int.Parse(SceneManager.GetActiveScene().name)>=12 && PlayerPrefs.GetInt("Bow")==0 
        && PlayerPrefs.GetInt("SceneNo" ) == 1 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");

      CrossHair.GetComponent<MeshRenderer>().enabled=false;

     ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);
      once = true;
      }
       // Placing this after the SceneNo 1 branch changes nothing, since SceneNo cannot equal both
       // values.
       if(int.Parse(SceneManager.GetActiveScene().name)>=12 && PlayerPrefs.GetInt("Bow")==1 
        && PlayerPrefs.GetInt("SceneNo" ) == 2 && ScoresManager.instance.boxBg.activeInHierarchy == false
        && ScoresManager.isFailed == false && ScoresManager.isCompleted == false && ScoresManager.isPaused == false && once == false)
      {
      Debug.Log("off it bro");

      CrossHair.GetComponent<MeshRenderer>().enabled=false;

     ShootingPlayerController.instance.gameObject.transform.GetChild(0).transform.GetChild(PlayerPrefs.GetInt("Bow")).transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
         InGameUIManager.instance.CrossPopup.SetActive(true);
         InGameUIManager.instance.CrossText.text = "YOU HAVE REACHED MAX DISTANCE OF BOW,YOUR SCOPE WILL NOT BE VISIBLE PLEASE UPGRADE YOUR BOW";
         Invoke("CloseCressPopup",7);
      once = true;
      }
      
      
     }

      }
    }
