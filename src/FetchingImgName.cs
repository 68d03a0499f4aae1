/*
 * Fills the player cards from Facebook: the local player's first name and 128x128 picture, then
 * the opponent's, looked up by using the opponent's Photon owner nickname as a Graph API node id.
 * Start chains three timed steps: settag finds the two player objects at 3 s, setnameandpic
 * queries the opponent at 5 s, and MatchStart starts the round at 8 s. setnameandpic reads
 * player2, so it needs settag to have run first. A second path uses built-in avatars: the pick is
 * saved in PlayerPrefs under "ID11", and RPCs pass that index through the ID fields so each client
 * shows the other's avatar from PlayerVisibleImage. Names and pictures are also copied into
 * ScoreManager's in-game objects for its result screen.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using Photon.Pun;
using Photon.Realtime;
public class FetchingImgName : MonoBehaviour {
    public GameObject Plyr1Img, Plyr2Img, Qmark, NoInternet, ImageSelPopup;
    public GameObject PlayerVisiImgGO;
    public GameObject Search1, Search2, DummyCanvas, MainCanvas;
    public Sprite[] PlayerVisibleImage;
    PhotonView PV;
    public Text One, Tow;
    public string id;
    /// <summary>
    /// Each is set to 1 by Search1BtnClk or Search2BtnClk and never cleared here, so whichever of
    /// the two runs second sees the other's flag and hides PlayerVisiImgGO.
    /// </summary>
    int count1, count2;
    /// <summary>
    /// Avatar indices into PlayerVisibleImage. ID3 comes from PlayerPrefs, ChangeFunc1 and
    /// ChangeFunc2 copy into ID5 and ID6, RunMain crosses them into ID1 and ID2, and Btn1, Btn2 and
    /// Search2BtnClk index with ID1 or ID2. An index outside the array throws.
    /// </summary>
    int ID1, ID2, ID3, ID4, ID5, ID6;
    /// <summary>
    /// Assigned in Start with no check, so if several instances exist, the one whose Start runs
    /// last is the one other scripts reach.
    /// </summary>
    public static FetchingImgName instance;
    public IResult ip;
    public GameObject player1;
    public GameObject player2;
    public bool ArrowFinish;
    public Text MasterText;
    public Text ClientText;
    public InputField playerText;
    private string currentPlayerName;
    public Text player1Name;
    public Text player2Name;
    void Start() {
        instance = this;
        PV = GetComponent<PhotonView>();
        // Both requests are asynchronous. The text and picture appear only when the callbacks
        // return.
        FB.API("/me?fields=first_name", HttpMethod.GET, DisplayUsername);
        FB.API("/me/picture?type=square&height=128&width=128", HttpMethod.GET, DisplayProfilePic);
        // Invoke finds methods by their string name, so renaming settag, setnameandpic or
        // MatchStart silently stops the chain. The 3, 5 and 8 second delays keep them in order.
        Invoke("settag", 3f);
        Invoke("setnameandpic", 5f);
        Invoke("MatchStart", 8f);
    }
    /// <summary>
    /// Both branches hide the same grandchild of player2, so the result does not depend on
    /// ownership.
    /// </summary>
    public void offBow() {
        if (PV.IsMine) {
            player2.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
        }
        else {
            player2.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
        }
    }



    /// <summary>
    /// Setting StartCheckScore lets ScoreManager.Update begin polling the timer for the end of the
    /// round.
    /// </summary>
    public void MatchStart() {
        MainCanvas.GetComponent<ShootingTimmer>().enabled = true;
        SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.ReadyGo);
        ShootingTimmer.instance.time = 30;
        ScoreManager.instance.StartCheckScore = true;

        DummyCanvas.SetActive(false);
    }
    /// <summary>
    /// FindWithTag returns null when nothing active has the tag. The next statement would then
    /// throw a NullReferenceException.
    /// </summary>
    public void settag() {
        player1 = GameObject.FindWithTag("Player");
        player2 = GameObject.FindWithTag("Player2");
        // Only the z coordinate changes. x and y are kept.
        player2.transform.position = new Vector3(player2.transform.position.x, player2.transform.position.y, -4.35f);
    }
    /// <summary>
    /// Writes Facebook ids into Photon nicknames through Displayid and Displayidnotmine.
    /// setnameandpic later uses a nickname as a Graph node id, so the nickname has to hold an id by
    /// then.
    /// </summary>
    public void getids() {
        if (PV.IsMine) {
            FB.API("/me?fields=id", HttpMethod.GET, Displayid);
        }
        else {
            FB.API("/"+PhotonNetwork.NickName+"?fields=id", HttpMethod.GET, Displayidnotmine);
        }
    }

    /// <summary>
    /// Both branches send the same two requests for player2's owner. An owner nickname that is not
    /// a Graph id gives failed results, and the callbacks skip those.
    /// </summary>
    public void setnameandpic() {
        if (PV.IsMine) {
            FB.API("/"+player2.GetComponent<PhotonView>().Owner.NickName+"?fields=first_name", HttpMethod.GET, DisplayUsernameofimgtwo);
            FB.API("/"+player2.GetComponent<PhotonView>().Owner.NickName+"/picture?type=square&height=128&width=128", HttpMethod.GET, DisplayProfilePicofimgtwo);


        }
        else {
            FB.API("/"+player2.GetComponent<PhotonView>().Owner.NickName+"?fields=first_name", HttpMethod.GET, DisplayUsernameofimgtwo);
            FB.API("/"+player2.GetComponent<PhotonView>().Owner.NickName+"/picture?type=square&height=128&width=128", HttpMethod.GET, DisplayProfilePicofimgtwo);
        }
    }



    public void playin() {
    }
    public void playin2() {
        Tow.text = Shooting.instance.PV.Owner.NickName.ToString();
    }
    /// <summary>
    /// Each client sends at most one of the two RPCs, because Search1btn sends only from the owner
    /// and Search2btn only from a non-owner.
    /// </summary>
    public void PlayGame() {
        PlayerVisiImgGO.SetActive(false);
        Search1btn();
        Search2btn();
    }
    /// <summary>
    /// The copies cross over: the ID6 value becomes ID1 and the ID5 value becomes ID2.
    /// </summary>
    public void RunMain() {
        ID1 = ID6;
        ID2 = ID5;
    }
    /// <summary>
    /// Only the owner sends. With RpcTarget.All, ChangeFunc1 also runs on the sender.
    /// </summary>
    public void Change1() {
        if (PV.IsMine) {
            PV.RPC("ChangeFunc1", RpcTarget.All);
        }

    }
    public void Change2() {
        if (!PV.IsMine) {
            PV.RPC("ChangeFunc2", RpcTarget.All);
        }

    }
    [PunRPC]
    public void ChangeFunc1() {
        ID5 = ID3;
        Debug.Log("fivevalue" + ID5);


    }
    [PunRPC]
    public void ChangeFunc2() {
        ID6 = ID4;
        Debug.Log("sixvalue" + ID6);


    }
    void Update() {
    }
    public void playerName() {
        currentPlayerName = playerText.text;
    }
    /// <summary>
    /// Only the names "Button0" to "Button6" are handled. Each copies the button's sprite to
    /// Plyr1Img, closes the popup and saves the digit, so "Button3" stores 3 under "ID11". Any
    /// other name leaves the popup open and changes nothing.
    /// </summary>
    public void ImgSelButton(GameObject Btn) {
        if (Btn.name == "Button0") {
            Plyr1Img.GetComponent<Image>().sprite = Btn.gameObject.GetComponent<Image>().sprite;
            ImageSelPopup.SetActive(false);
            PlayerPrefs.SetInt("ID11", 0);
        }
        if (Btn.name == "Button1") {
            Plyr1Img.GetComponent<Image>().sprite = Btn.gameObject.GetComponent<Image>().sprite;
            ImageSelPopup.SetActive(false);
            PlayerPrefs.SetInt("ID11", 1);
        }
        if (Btn.name == "Button2") {
            Plyr1Img.GetComponent<Image>().sprite = Btn.gameObject.GetComponent<Image>().sprite;
            ImageSelPopup.SetActive(false);
            PlayerPrefs.SetInt("ID11", 2);
        }
        if (Btn.name == "Button3") {
            Plyr1Img.GetComponent<Image>().sprite = Btn.gameObject.GetComponent<Image>().sprite;
            ImageSelPopup.SetActive(false);
            PlayerPrefs.SetInt("ID11", 3);
        }
        if (Btn.name == "Button4") {
            Plyr1Img.GetComponent<Image>().sprite = Btn.gameObject.GetComponent<Image>().sprite;
            ImageSelPopup.SetActive(false);
            PlayerPrefs.SetInt("ID11", 4);
        }
        if (Btn.name == "Button5") {
            Plyr1Img.GetComponent<Image>().sprite = Btn.gameObject.GetComponent<Image>().sprite;
            ImageSelPopup.SetActive(false);
            PlayerPrefs.SetInt("ID11", 5);
        }
        if (Btn.name == "Button6") {
            Plyr1Img.GetComponent<Image>().sprite = Btn.gameObject.GetComponent<Image>().sprite;
            ImageSelPopup.SetActive(false);
            PlayerPrefs.SetInt("ID11", 6);
        }
    }

    public void Search1btn() {
        if (PV.IsMine) {
            PV.RPC("Btn1", RpcTarget.All);
        }
    }
    public void Search2btn() {
        if (!PV.IsMine) {
            PV.RPC("Btn2", RpcTarget.All);
        }
    }
    [PunRPC]
    public void Btn1() {
        // This runs on every client, but only the non-owner sets its opponent image from ID1.
        if (!PV.IsMine) {
            Plyr2Img.GetComponent<Image>().sprite = PlayerVisibleImage[ID1];
        }
    }
    [PunRPC]
    public void Btn2() {
        if (PV.IsMine) {
            Plyr2Img.GetComponent<Image>().sprite = PlayerVisibleImage[ID2];
        }
    }
    /// <summary>
    /// Each receiving client reads its own PlayerPrefs, so ID3 holds that client's local pick, not
    /// the sender's.
    /// </summary>
    [PunRPC]
    public void Search1BtnClk() {
        count1 = 1;
        ID3 = PlayerPrefs.GetInt("ID11");

        if (PV.IsMine) {
            PlayerVisiImgGO.SetActive(true);
            Qmark.SetActive(false);
            Search1.GetComponent<Button>().interactable = false;
            Debug.Log("isssssssssssmineeee" + ID1);
        }
        else {

            // On the non-owner, that local pick becomes the index Btn2 and Search2BtnClk display.
            ID2 = ID3;

        }

        if (count2 == 1) {
            if (PV.IsMine) {
                PlayerVisiImgGO.SetActive(false);
                Debug.Log("is mine on");

            }
            else {
                PlayerVisiImgGO.SetActive(false);
                Debug.Log("is not mine on");
            }
        }
    }
    /// <summary>
    /// After count1 is set, both branches do the same thing: they hide the placeholder and show
    /// PlayerVisibleImage[ID2].
    /// </summary>
    [PunRPC]
    public void Search2BtnClk() {
        count2 = 1;
        PlayerVisiImgGO.SetActive(true);

        Qmark.SetActive(false);
        Search2.GetComponent<Button>().interactable = false;

        if (count1 == 1) {
            if (PV.IsMine) {
                PlayerVisiImgGO.SetActive(false);
                Plyr2Img.GetComponent<Image>().sprite = PlayerVisibleImage[ID2];
            }
            else {
                PlayerVisiImgGO.SetActive(false);
                Plyr2Img.GetComponent<Image>().sprite = PlayerVisibleImage[ID2];
            }
        }


    }

    public void Displayid(IResult result) {
        if (result.Error != null) {
            Debug.Log(result.Error);
            return;
        }
        // Replaces the Photon owner's nickname with the Facebook "id" value.
        player1.GetComponent<PhotonView>().Owner.NickName = result.ResultDictionary["id"].ToString();
        Debug.Log("playerpv id=" + player1.GetComponent<PhotonView>().Owner.NickName);
    }
    public void Displayidnotmine(IResult result) {
        if (result.Error != null) {
            Debug.Log(result.Error);
            return;
        }
        player2.GetComponent<PhotonView>().Owner.NickName = result.ResultDictionary["id"].ToString();
        Debug.Log("playerpv id=" + player2.GetComponent<PhotonView>().Owner.NickName);
    }

    public void DisplayUsername(IResult result) {
        // A failed request, for example when offline or not signed in, has no "first_name".
        if (result.Error != null) {
            Debug.Log(result.Error);
            return;
        }
        One.text = result.ResultDictionary["first_name"].ToString();
        // Mirrored into ScoreManager, which copies it onto the result screen at round end.
        ScoreManager.instance.IgPl1Name.GetComponent<Text>().text = One.text;
    }
    public void DisplayProfilePic(IGraphResult result) {
        // A failed request has no texture.
        if (result.Texture == null) {
            return;
        }
        // The rect assumes the 128x128 size asked for in Start. The pivot (0,0) is the bottom-left
        // corner.
        Plyr1Img.GetComponent<Image>().sprite = Sprite.Create(result.Texture, new Rect(0, 0, 128, 128), new Vector2(0, 0));
        ScoreManager.instance.IgPl1Img.GetComponent<Image>().sprite = Plyr1Img.GetComponent<Image>().sprite;

    }

    public void DisplayUsernameofimgtwo(IResult result) {

        // A failed request, for example for an unknown id, has no "first_name".
        if (result.Error != null) {
            Debug.Log(result.Error);
            return;
        }
        Tow.text = result.ResultDictionary["first_name"].ToString();
        ScoreManager.instance.IgPl2Name.GetComponent<Text>().text = Tow.text;
    }
    public void DisplayProfilePicofimgtwo(IGraphResult result) {
        // The placeholder is hidden before the null check, so a failed picture request still hides
        // it.
        PlayerVisiImgGO.SetActive(false);
        if (result.Texture == null) {
            return;
        }
        Plyr2Img.GetComponent<Image>().sprite = Sprite.Create(result.Texture, new Rect(0, 0, 128, 128), new Vector2(0, 0));
        ScoreManager.instance.IgPl2Img.GetComponent<Image>().sprite = Plyr2Img.GetComponent<Image>().sprite;
    }

}
