/*
 * Keeps the two scores and runs the end-of-round screen. Once MatchStart sets StartCheckScore,
 * Update polls ShootingTimmer.instance.time. When it reads 1, Update fills the result popup from
 * the in-game name and picture objects that FetchingImgName filled, picks win, lose or draw from
 * score1 and score2, adds coins to PlayerPrefs "AvlblCoins", and puts time back to 30. The retry,
 * yes and no buttons each send an RPC to all clients. Each handler branches on PV.IsMine, so the
 * pressing side waits while the other side is asked. Yes starts a new round, no destroys networked
 * objects, and LoadMainMenu leaves the room.
 */
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class ScoreManager : MonoBehaviour {

    public int score1=0;
    public int score2=0;
    public Text ScoreValue1;
    public Text ScoreValue2;
    public Text WinText;
    public Text Player1Score;
    public Text Player2Score;
    public Text Waiting;
    public Text WantToPlayAgain;
    public Text HitedNumberTxt;
    public static ScoreManager instance;
    public GameObject LevelupPopup;
    public GameObject BlackBg;
     public GameObject lvlBg;
    public GameObject YesBtn;
    public GameObject NoBtn;
    public GameObject RetryBtn;
     public GameObject Ball1;
     public GameObject RetryBtn2;
    public GameObject ImageSelection;
    public GameObject IgPl1Img, IgPl2Img,IgPl1Name,IgPl2Name;
    public GameObject LcPl1Img, LcPl2Img, LcPl1Name, LcPl2Name,WonCoinsPl1,WonCoinsPl2,Pl1Crown,Pl2Crown;
    public GameObject player1scoreEnd,player2scoreEnd;

    public GameObject Player1Itween,Player2Itween;
   public bool PLayerClickedYes;
    public bool StartCheckScore;
    PhotonView PV;
    /// <summary>
    /// One-shot guards for the result tween, so each result type starts it only once until
    /// YesBtnClickedPun clears them.
    /// </summary>
    public bool winI;
    public bool LoseI;
    public bool DrawI;
    // Start is called before the first frame update

    void Start () {
        instance = this;
        PV=GetComponent<PhotonView>();
        SoundManagerMulti.instance.GetComponent<AudioSource>().loop=true;
        SoundManagerMulti.instance.GetComponent<AudioSource>().clip=SoundManagerMulti.instance.ScrollSound;
    }
    /// <summary>
    /// Clears the looping clip that Start put on the shared AudioSource.
    /// </summary>
    public void StopScrollSound(){
        SoundManagerMulti.instance.GetComponent<AudioSource>().loop=false;
        SoundManagerMulti.instance.GetComponent<AudioSource>().clip=null;
                   
    }

    // Update is called once per frame
    void Update () {
        if(StartCheckScore){
        // An exact match on 1. The block runs in the frame that sees that value.
        if (ShootingTimmer.instance.time == 1) {
            // Disables the ShootingTimmer on this object, not the one on MainCanvas that
            // MatchStart enabled.
            GetComponent<ShootingTimmer>().enabled = false;
            BlackBg.SetActive(true);
            lvlBg.SetActive(true);
            LevelupPopup.SetActive(true);

            // Copies the in-game images and names onto the result card.
            LcPl1Img.GetComponent<Image>().sprite = IgPl1Img.GetComponent<Image>().sprite;
            LcPl2Img.GetComponent<Image>().sprite = IgPl2Img.GetComponent<Image>().sprite;
            LcPl1Name.GetComponent<Text>().text = IgPl1Name.GetComponent<Text>().text;
            LcPl2Name.GetComponent<Text>().text = IgPl2Name.GetComponent<Text>().text;

              // The owner sees RetryBtn and the other client sees RetryBtn2. Each sends its own
              // retry RPC, where the ownership test is mirrored.
              if(PV.IsMine){
                RetryBtn.SetActive(true);
                RetryBtn2.SetActive(false);
            } else {
                RetryBtn.SetActive(false);
                RetryBtn2.SetActive(true);
            }
            YesBtn.SetActive(false);
            NoBtn.SetActive(false);
            Waiting.text = string.Empty;
            WantToPlayAgain.text=string.Empty;

            // No space is added, so a score of 7 shows as "Player1 Score7".
            Player1Score.text = "Player1 Score" + score1.ToString();
            Player2Score.text = "Player2 Score" + score2.ToString();
            if (score1 > score2) {
                WinText.text = "You Win";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.YouWin);
                Invoke("WinParticalSound",1.5f);
                Pl2Crown.SetActive(false);
                Pl1Crown.SetActive(true);
                WonCoinsPl1.GetComponent<Text>().text= "2000";
                WonCoinsPl2.GetComponent<Text>().text="0";
                player1scoreEnd.GetComponent<Text>().text=score1.ToString();
                player2scoreEnd.GetComponent<Text>().text=score2.ToString();
                // GetInt returns 0 for a missing key, so a first win stores 2000, and a balance of
                // 500 becomes 2500.
                PlayerPrefs.SetInt("AvlblCoins",PlayerPrefs.GetInt("AvlblCoins")+2000);
                if(!winI ){
                    
                   Invoke("YouWinItween",0.5f);
                   winI=true;

                }

            }
            // A loss adds no coins. It still plays the particle sound and uses the same
            // YouWinItween animation.
            if (score1 < score2) {
                Pl1Crown.SetActive(false);
                Pl2Crown.SetActive(true);
                 WinText.text = "You Lose";
                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.YouLoose);
                Invoke("WinParticalSound",1.5f);
                WonCoinsPl1.GetComponent<Text>().text= "0";
                WonCoinsPl2.GetComponent<Text>().text="2000";
                player1scoreEnd.GetComponent<Text>().text=score1.ToString();
                player2scoreEnd.GetComponent<Text>().text=score2.ToString();
                
                if(!LoseI){
                    
                   Invoke("YouWinItween",0.5f);
                   LoseI=true;
                    
                }
            }
            // A draw adds 1000 coins and plays no result sound.
            if(score1==score2){
                WinText.text="Draw";
                WonCoinsPl1.GetComponent<Text>().text= "1000";
                WonCoinsPl2.GetComponent<Text>().text="1000";
                player1scoreEnd.GetComponent<Text>().text=score1.ToString();
                player2scoreEnd.GetComponent<Text>().text=score2.ToString();
                PlayerPrefs.SetInt("AvlblCoins",PlayerPrefs.GetInt("AvlblCoins")+1000);
                if(!DrawI){
                    
                   Invoke("YouWinItween",0.5f);
                DrawI=true;
                    
                }
            }
           // Putting time back to 30 stops the exact match on 1 from firing the block again in
           // later frames.
           ShootingTimmer.instance.time=30;
        }
    }
    }
    
    /// <summary>
    /// Springs both player panels to local x -186 and 274 after 0.3 s, and WinText to y 356 after
    /// 0.7 s. YesBtnClickedPun moves them back out.
    /// </summary>
    public  void YouWinItween(){
        iTween.MoveTo(Player1Itween.gameObject, iTween.Hash("x", -186, "islocal", true, "time", 0.5, "delay", 0.3, "easetype", "spring"));
        iTween.MoveTo(Player2Itween.gameObject, iTween.Hash("x", 274, "islocal", true, "time", 0.5, "delay", 0.3, "easetype", "spring"));
        iTween.MoveTo(WinText.gameObject, iTween.Hash("y", 356, "islocal", true, "time", 0.5, "delay", 0.7, "easetype", "spring"));
    }
      public  void YouLoseItween(){
    }
        public  void MatchDrawItween(){
    }

  public  void WinParticalSound(){
      SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.WinPartical);
  }

    /// <summary>
    /// Goes to every client, including this one. RetryBtnClickedPun1 then splits the response by
    /// ownership.
    /// </summary>
    public void RetryBtnClicked () {
        PV.RPC("RetryBtnClickedPun1", RpcTarget.All);
    }
    public void RetryBtnClicked2 () {
        PV.RPC("RetryBtnClickedPun2", RpcTarget.All);
    }
    [PunRPC]
    public void NoCoinsMineRtry1(){
        
        // The owner gets the no-coins text and the other side gets the busy text.
        // NoCoinsNotMineRtry2 applies the same split with ownership inverted.
        if(PV.IsMine){
           Waiting.text="Dont Have Enough Coins"; 
        } else {
            Waiting.text="Opponent Is Busy";
        }
    }
      [PunRPC]
    public void NoCoinsNotMineRtry2(){
        
        if(!PV.IsMine){
           Waiting.text="Dont Have Enough Coins"; 
        } else {
            Waiting.text="Opponent Is Busy";
        }
    }

    public void YesBtnClicked () {
        PV.RPC("YesBtnClickedPun", RpcTarget.All);
    }
    [PunRPC]
    public void YesBtnNoCoins(){
        // Both sides show the same message.
        if(PV.IsMine){
            Waiting.text="Player Dont Have Coins Try New Match";
        }
        else {
            Waiting.text="Player Dont Have Coins Try New Match";
        }
    }

    public void NoBtnClicked () {
        PV.RPC("NoBtnPun", RpcTarget.All);
    }
    /// <summary>
    /// The scene loads one second later through LoadHome, after the leave request has been sent.
    /// </summary>
    public void LoadMainMenu () {
        PhotonNetwork.LeaveRoom(true);
        Invoke("LoadHome",1f);
        
    }
    public void LoadHome(){
        SceneManager.LoadScene("SelfTestingPhoton");
    }
    [PunRPC]
    public void NoBtnPun () {
        // Both sides get the same text, sound and button changes, and then
        // PhotonNetwork.DestroyAll is called. The one difference between branches is none.
        if (PV.IsMine) {
            SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.BtnClick);
           Waiting.text="No Response Try New Match";
            WantToPlayAgain.text=string.Empty;
            YesBtn.SetActive(false);
            NoBtn.SetActive(false);

            PhotonNetwork.DestroyAll();
        } else {
            SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.BtnClick);
            Waiting.text="No Response Try New Match";
            WantToPlayAgain.text=string.Empty;
            YesBtn.SetActive(false);
            NoBtn.SetActive(false);
            PhotonNetwork.DestroyAll();
        }

    }
    [PunRPC]
    public void RetryBtnClickedPun1() {
        // The owner side hides the retry buttons and waits. The other side gets the yes/no prompt
        // to accept a rematch.
        if (PV.IsMine) {
            SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.BtnClick);
            Debug.Log("RetryBtnClickedPun is mine");
            RetryBtn.SetActive(false);
            RetryBtn2.SetActive(false);
            Waiting.text="Waiting For Opponent..";
        } else {
            Debug.Log("RetryBtnClickedPun is not mine");
            RetryBtn.SetActive(false);
            RetryBtn2.SetActive(false);
            WantToPlayAgain.text="Opponent Is Ready.Do You Want To Play Again";
            YesBtn.SetActive(true);
            NoBtn.SetActive(true);
        }
    }
     [PunRPC]
    public void RetryBtnClickedPun2() {
        // The same as RetryBtnClickedPun1 with the ownership test inverted, for retries sent from
        // RetryBtn2.
        if (!PV.IsMine) {
            SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.BtnClick);
            Debug.Log("RetryBtnClickedPun is mine");
            RetryBtn.SetActive(false);
            RetryBtn2.SetActive(false);
            Waiting.text="Waiting For Opponent..";
        } else {
            Debug.Log("RetryBtnClickedPun is not mine");
            RetryBtn.SetActive(false);
            RetryBtn2.SetActive(false);
            WantToPlayAgain.text="Opponent Is Ready.Do You Want To Play Again";
            YesBtn.SetActive(true);
            NoBtn.SetActive(true);
        }
    }

    [PunRPC]
    public void YesBtnClickedPun() {
        if (PV.IsMine) {
                   score1 = 0;
            score2 = 0;
            winI = false;
            LoseI = false;
            DrawI = false;
                 iTween.MoveTo(Player1Itween.gameObject, iTween.Hash("x", -1270, "islocal", true, "time", 0.1, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(Player2Itween.gameObject, iTween.Hash("x", 1270, "islocal", true, "time", 0.1, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(WinText.gameObject, iTween.Hash("y", 650, "islocal", true, "time", 1, "delay", 0.1, "easetype", "spring"));
            ScoreValue1.text = score1.ToString();
            ScoreValue2.text = score2.ToString();

                SoundManagerMulti.instance.GetComponent<AudioSource>().PlayOneShot(SoundManagerMulti.instance.BtnClick);
                Debug.Log("YesBtnClickedPun is mine");
                
                GetComponent<ShootingTimmer>().enabled = true;
                // tempTime is set to the current time. Its use lies in ShootingTimmer.
                ShootingTimmer.instance.tempTime = Time.time;
                ShootingTimmer.instance.time = 30;

                Invoke("BlackBgDelayOff",1f);
            Invoke("levelcompleteoff",0.5f);

        } else {
                 score1 = 0;
            score2 = 0;
            winI = false;
            LoseI = false;
            DrawI = false;
              iTween.MoveTo(Player1Itween.gameObject, iTween.Hash("x", -1270, "islocal", true, "time", 0.1, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(Player2Itween.gameObject, iTween.Hash("x", 1270, "islocal", true, "time", 0.1, "delay", 0.1, "easetype", "spring"));
        iTween.MoveTo(WinText.gameObject, iTween.Hash("y", 650, "islocal", true, "time", 1, "delay", 0.1, "easetype", "spring"));
            ScoreValue1.text = score1.ToString();
            ScoreValue2.text = score2.ToString();
                Debug.Log("YesBtnClickedPun is not mine");
               
                GetComponent<ShootingTimmer>().enabled = true;
                ShootingTimmer.instance.tempTime = Time.time;
                ShootingTimmer.instance.time = 30;
                
                Invoke("BlackBgDelayOff",1f);
                Invoke("levelcompleteoff",0.5f);

        }


    }
    public void levelcompleteoff () {
        LevelupPopup.SetActive(false);
    }
     /// <summary>
     /// Called only by name through Invoke in YesBtnClickedPun.
     /// </summary>
     private void BlackBgDelayOff () {
        BlackBg.SetActive(false);
         lvlBg.SetActive(false);
    }

}
