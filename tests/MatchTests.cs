// The two-player match (job 23) through the host's scene, then the rules it rests on.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MatchTests : HostTest {
    // Signs in at Home and opens the match; the round starts at 8 s.
    string Match() {
        Start();
        return Run("call FbLoginScript FBLoginBtn", "wait 0.1", "call MenuPage Menu Multiplayer", "wait 8.5", "show");
    }

    static ScoreManager Score => ScoreManager.instance;

    // Job 23: names and pictures, avatar choice, the round's timer, a networked arrow scoring 5.
    [Fact]
    public void Job23_MatchShowsBothPlayersAndScoresMyHit() {
        string shown = Match();
        Assert.Equal("SelfTestingPhoton", SceneManager.GetActiveScene().name);
        Assert.Contains("Name1: Sam", shown);
        Assert.Contains("Name2: Mia", shown);
        Assert.Contains("IgPl2Name: Mia", shown);
        Assert.Contains("PrintTime: 30", shown);
        Assert.NotNull(Host.Find("Plyr2Img").GetComponent<UnityEngine.UI.Image>().sprite);

        Run("call FetchingImgName ImgSelButton Button3");
        Assert.Equal(3, PlayerPrefs.GetInt("ID11"));

        shown = Run("press", "drag 30 10", "release", "hit Five", "show");
        Assert.NotEqual(Vector3.zero, Host.Find("Arrow1").GetComponent<Rigidbody>().velocity);
        Assert.Contains("sound: Five5", shown);
        Assert.Contains("HitedNumberTxt: 5", shown);
        Assert.Contains("ScoreValue1: 5", shown);
    }

    // A failed name or picture request (not signed in, an unknown opponent) is logged; the round still starts.
    [Fact]
    public void FailedNameAndPictureRequestsAreLoggedAndTheRoundStarts() {
        Start();
        string shown = Run("load SelfTestingPhoton", "wait 4");
        Host.Find("OtherPlayer").GetComponent<Photon.Pun.PhotonView>().Owner.NickName = "100009";
        shown += Run("wait 4.5", "show");
        Assert.DoesNotContain("Exception", shown);
        Assert.Contains("Unknown user: me", shown);
        Assert.Contains("Unknown user: 100009", shown);
        Assert.Contains("PrintTime: 30", shown);
    }

    // My hits add the target's value to score1 once; the other's arrow adds to score2; one arrow at a time.
    [Fact]
    public void HitsScoreForTheArrowsOwner() {
        Match();
        Run("press", "release", "press", "release");
        Assert.Single(EngineLoop.AllObjects, o => o.name == "Arrow1");
        Run("hit Ten");
        Assert.Equal(10, Score.score1);
        Assert.Equal("10", Score.HitedNumberTxt.text);

        Run("wait 1.1");
        Assert.Equal("", Score.HitedNumberTxt.text);
        Assert.False(FetchingImgName.instance.ArrowFinish);
        Assert.Contains("sound: One1", Run("press", "release", "hit One"));
        Assert.Equal(11, Score.score1);

        Run("remote arrow");
        Assert.NotNull(Host.Find("Arrow2"));
        Run("hit Three");
        Assert.Equal(0, Score.score2);
        Run("remote Arrow2 ThreeHit");
        Assert.Equal(3, Score.score2);
        Assert.Equal("3", Score.ScoreValue2.text);
        Assert.Equal(11, Score.score1);
    }

    // At time 1 the round ends: win +2000, draw +1000, loss nothing; rematch needs both sides.
    [Fact]
    public void RoundEndPaysByResultAndRematchRestarts() {
        Match();
        int coins = PlayerPrefs.GetInt("AvlblCoins");
        Run("press", "release", "hit Five", "wait 29");
        Assert.Equal("You Win", Score.WinText.text);
        Assert.Equal("2000", Score.WonCoinsPl1.GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(Score.Pl1Crown.activeSelf);
        Assert.Equal(coins + 2000, PlayerPrefs.GetInt("AvlblCoins"));
        Run("wait 2", "press", "release");
        Assert.Null(Host.Find("Arrow1"));
        Assert.Equal(coins + 2000, PlayerPrefs.GetInt("AvlblCoins"));

        Rematch();
        Assert.Equal(0, Score.score1);
        Assert.False(Score.BlackBg.activeSelf);
        Run("wait 29");
        Assert.Equal("Draw", Score.WinText.text);
        Assert.Equal(coins + 3000, PlayerPrefs.GetInt("AvlblCoins"));

        Rematch();
        Run("remote arrow", "remote Arrow2 FourHit", "wait 29");
        Assert.Equal("You Lose", Score.WinText.text);
        Assert.True(Score.Pl2Crown.activeSelf);
        Assert.Equal(coins + 3000, PlayerPrefs.GetInt("AvlblCoins"));
    }

    // My retry waits; the other's retry asks me; Yes restarts the timer from now.
    void Rematch() {
        Run("click RetryBtn");
        Assert.Equal("Waiting For Opponent..", Score.Waiting.text);
        Run("remote MainCanvas RetryBtnClickedPun2");
        Assert.Equal("Opponent Is Ready.Do You Want To Play Again", Score.WantToPlayAgain.text);
        Assert.True(Score.YesBtn.activeSelf && Score.NoBtn.activeSelf);
        Run("click YesBtn", "wait 1.1");
        Assert.Equal(29, ShootingTimmer.instance.time);
    }

    // No ends the match for both and removes the networked arrows; leaving goes back to the lobby.
    [Fact]
    public void NoEndsTheMatchAndLeavingReloads() {
        Match();
        Run("press", "release", "wait 29", "remote MainCanvas RetryBtnClickedPun2", "click NoBtn");
        Assert.Equal("No Response Try New Match", Score.Waiting.text);
        Assert.False(Score.YesBtn.activeSelf);
        Assert.Null(Host.Find("Arrow1"));

        ScoreManager old = Score;
        Run("call ScoreManager LoadMainMenu", "wait 1.1");
        Assert.Equal("SelfTestingPhoton", SceneManager.GetActiveScene().name);
        Assert.NotSame(old, Score);
        Assert.Equal(0, Score.score1);
    }
}
