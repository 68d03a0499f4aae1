/*
 * Signs the player in with Facebook and hands that identity to Photon, and the single instance
 * persists across scenes. Awake starts the SDK. SetInit runs after a saved session is restored,
 * and AuthCallback runs after a login attempt. Both pass a logged-in state to OnFacebookLoggedIn,
 * which grants one-time coins and sets Photon's Facebook authentication values. Both then call
 * DealWithFBMenus, which switches MenuPage's dialogs and asks the Graph API for the first name and
 * picture; DisplayUsername and DisplayProfilePIC show the results. LogOutBTN signs out and
 * restores the dialogs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Facebook.Unity;
using Photon.Pun;
using Photon.Realtime;

public class FbLoginScript : MonoBehaviour
{

    public static FbLoginScript instance;

    public GameObject  DilogUsername;
  
     public GameObject DilogProfilePic;
    public bool FbLoggedIn;

    public string myID;



    private void Awake()
    {
        // The first instance is kept, and any later copy is destroyed, so only one SDK setup and
        // one set of callbacks exists.
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
        
        DontDestroyOnLoad(gameObject);
        //init SDK
        if (!FB.IsInitialized)
        {
            //Initialize the facebook SDK
            FB.Init(SetInit, OnHiddenUnity);
            Debug.Log("yess init");
        }
        else
        {
        }
    }

    public void SetInit()
    {
        if (FB.IsLoggedIn)
        {
            Debug.Log("FB LOGGED IN");
            
            OnFacebookLoggedIn();
        }
        else
        {
            Debug.Log("FB NOT LOG IN");
        }

        DealWithFBMenus(FB.IsLoggedIn);
    }

    public void OnHiddenUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            // A zero time scale freezes time-based updates while the game is hidden and restores
            // them when it comes back.
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    public void FBLoginBtn()
    {
      

        List<string> permissions = new List<string>();
        permissions.Add("public_profile");
        // The help popup is hidden before the login dialog opens; this step needs
        // MenuPage.instance to already exist.
        MenuPage.instance.FbPopupHelp.SetActive(false);
        FB.LogInWithReadPermissions(permissions, AuthCallback);
    }

    public void OnFacebookLoggedIn()
    {
        // It is called both from SetInit and AuthCallback, on every launch with a saved session
        // and every login, so the 500 coins are granted once only, marked by "FbLoginCoins".
        if (!PlayerPrefs.HasKey("FbLoginCoins"))
        {
            // GetInt returns 0 for a missing key, so a fresh install with no coins ends at 500,
            // and one with 120 coins ends at 620.
            PlayerPrefs.SetInt("AvlblCoins", PlayerPrefs.GetInt("AvlblCoins") + 500);
            PlayerPrefs.SetInt("FbLoginCoins", 1);
        }
        string token = AccessToken.CurrentAccessToken.TokenString;
        string userId = AccessToken.CurrentAccessToken.UserId;

        // Photon reads these values when it connects, so they must be set before the connection is
        // made for Facebook custom authentication to use the token.
        PhotonNetwork.AuthValues = new AuthenticationValues();
        PhotonNetwork.AuthValues.AuthType = CustomAuthenticationType.Facebook;
        PhotonNetwork.AuthValues.UserId = userId;
        Debug.Log("ID >>>>> " + PhotonNetwork.AuthValues.UserId);
        PhotonNetwork.AuthValues.AddAuthParameter("token", token);

        FbLoggedIn = true;
        myID = PhotonNetwork.AuthValues.UserId;
    }
    //Facebook Login
    public void AuthCallback(IResult result)
    {
        if (result.Error != null)
        {
            Debug.Log(result.Error);
            
        }
        else
        {
            if (FB.IsLoggedIn)
            {
                Debug.Log("FB IS LOGGED IN");
               
                OnFacebookLoggedIn();
            }
            else
            {
                Debug.Log("FB IS NOT LOGGED IN");
            }
            DealWithFBMenus(FB.IsLoggedIn);
        }
    }

    //Display FB menus

    public void DealWithFBMenus(bool isLoggedIN) { 


        if (isLoggedIN)
        {


            // When logged in, the DialogLoggedIn object is hidden and DialogLoggedOut is shown;
            // the else branch swaps them back.
            MenuPage.instance.DialogLoggedIn.SetActive(false);
              MenuPage.instance.DialogLoggedOut.SetActive(true);
          
              
            // Both requests are asynchronous, and their results come back through the two display
            // callbacks.
            FB.API("/me?fields=first_name", HttpMethod.GET, DisplayUsername);
            FB.API("/me/picture?type=square&height=128&width=128", HttpMethod.GET, DisplayProfilePIC);

        }
        else
        {

            MenuPage.instance.DialogLoggedIn.SetActive(true);
            MenuPage.instance.DialogLoggedOut.SetActive(false);

        }



    }




    public void DisplayUsername(IResult result)
    {

        Text UserName = DilogUsername.GetComponent<Text>();

        if (result.Error == null)
        {
            // The key exists because the request asked only for the first_name field.
            UserName.text = result.ResultDictionary["first_name"].ToString();
        }

        else
        {
            Debug.Log(result.Error);
        }


    }

    public void DisplayProfilePIC(IGraphResult result)
    {
        if (result.Texture != null)
        {
            Image ProfilePIC = DilogProfilePic.GetComponent<Image>();
            // The 128 by 128 rectangle matches the requested picture size, and the zero pivot
            // anchors the sprite at its bottom-left corner.
            ProfilePIC.sprite = Sprite.Create(result.Texture, new Rect(0, 0, 128, 128), new Vector2());
        }

    }



    public void LogOutBTN()
    {

        FB.LogOut();
        FbLoggedIn = false;

        // Sets the dialogs the same way DealWithFBMenus does for a logged-out state. The
        // FbLoginCoins key stays in place, so logging in again grants no more coins.
        MenuPage.instance.DialogLoggedOut.SetActive(false);

        MenuPage.instance.DialogLoggedIn.SetActive(true);
        Debug.Log("in logged in");
    }


      void Start()
        {

        }




        // Update is called once per frame
        void Update()
    {
        
    }
}
