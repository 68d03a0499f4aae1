// The time race mini game (jobs 21, 22) through the host's scenes, then the rules they rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class MiniTests : HostTest {
    static string Scene => SceneManager.GetActiveScene().name;

    static bool Exists<T>() where T : Component {
        return EngineLoop.AllObjects.Any(o => o.GetComponent<T>() != null);
    }

    // Job 21: Play opens the saved level (Lv 1 on first launch), Home goes back.
    [Fact]
    public void MiniMenuPlaysSavedLevelAndGoesHome() {
        Start();
        Run("call MenuPage Menu TimeRace", "click Play");
        Assert.Equal("Lv 1", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("MiniLevelNo"));

        PlayerPrefs.SetInt("MiniLevelNo", 3);
        Run("load MiniGameMenu", "click Play");
        Assert.Equal("Lv 3", Scene);

        Run("load MiniGameMenu", "click Home");
        Assert.Equal("Home", Scene);
    }

    // Job 22: the level's texts, tutorial, birds, sheep, TNT and panels.
    [Fact]
    public void MiniLevelPlays() {
        Start();
        string shown = Run("load Lv 1", "show");
        Assert.Contains("levelName: Lv 1", shown);
        Assert.Contains("arrow: 5", shown);
        Assert.Contains("score: 0", shown);

        Run("wait 0.5");
        Assert.True(Exists<Tutorial>());
        Run("key");
        Assert.False(Exists<Tutorial>());

        GameObject bird = Host.Find("Bird");
        Assert.True(bird.transform.position.x > 0.9f);
        string said = Run("call Bird Damage");
        Assert.Contains("sound: deadSound", said);
        float x = bird.transform.position.x;
        Run("wait 0.06");
        Assert.Equal(x, bird.transform.position.x);
        Run("wait 0.1");
        Assert.Equal(1f, bird.GetComponent<Rigidbody2D>().gravityScale);
        Assert.False(bird.GetComponent<CircleCollider2D>().enabled);

        GameObject sheep = Host.Find("Sheep");
        said = Run("call Sheep Damage", "wait 0.1");
        Assert.Contains("sound: soundSheep", said);
        Assert.True(sheep.transform.position.x < -0.3f);
        Assert.False(Host.Find("SheepHint").activeSelf);

        said = Run("hit TNT");
        Assert.Contains("sound: soundExplosion", said);
        Assert.Null(Host.Find("TNT"));
        Assert.Null(Host.Find("Arrow"));

        Host.Find("GameFail").SetActive(true);
        Assert.Contains("sound: soundFail", Run("wait 0.1"));
        Host.Find("OutOfArrow").SetActive(true);
        Run("call UIOutOfArrow DisActive");
        Assert.False(Host.Find("OutOfArrow").activeSelf);
    }

    // Outside level 1 the tutorial goes without a key; each level starts with its own counts.
    [Fact]
    public void OtherLevelsSkipTutorialAndStartFresh() {
        Start();
        Run("load Lv 1");
        GameManager.Score = 7;
        GameManager.arrowCurrent = 1;
        string shown = Run("load Lv 2", "show");
        Assert.False(Exists<Tutorial>());
        Assert.Equal(2, GameManager.instance.levelNumber);
        Assert.Contains("levelName: Lv 2", shown);
        Assert.Contains("arrow: 5", shown);
        Assert.Contains("score: 0", shown);
    }

    // TNT: the player sets it off at any speed, anything else only at relative speed 5 or more.
    [Fact]
    public void TntNeedsThePlayerOrAHardHit() {
        Start();
        Run("load Lv 1");
        GameObject tnt = Host.Find("TNT"), bird = Host.Find("Bird");
        bird.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -4.9f);
        tnt.SendMessage("OnCollisionEnter2D", new Collision2D(bird));
        Run("wait 0.1");
        Assert.NotNull(Host.Find("TNT"));

        bird.GetComponent<Rigidbody2D>().velocity = new Vector2(3f, -4f);
        tnt.SendMessage("OnCollisionEnter2D", new Collision2D(bird));
        Run("wait 0.1");
        Assert.Null(Host.Find("TNT"));
        Assert.NotNull(Host.Find("Bird"));
        Assert.NotNull(Host.Find("Arrow"));
    }

    // The fail panel counts fails: the first and then every fifth asks for an ad one second later.
    [Fact]
    public void FailPanelAsksForAnAdEveryFifthFail() {
        Start();
        Advertisement.MakeReadyForTest(null, ShowResult.Finished);
        Fail();
        Assert.Equal(0, PlayerPrefs.GetInt("MiniGameCounter"));
        Assert.False(Advertisement.IsReady());

        Advertisement.MakeReadyForTest(null, ShowResult.Finished);
        PlayerPrefs.SetInt("MiniGameCounter", 3);
        Fail();
        Assert.Equal(4, PlayerPrefs.GetInt("MiniGameCounter"));
        Assert.True(Advertisement.IsReady());
        Fail();
        Assert.Equal(5, PlayerPrefs.GetInt("MiniGameCounter"));
        Assert.False(Advertisement.IsReady());
    }

    void Fail() {
        Run("load Lv 1");
        Host.Find("GameFail").SetActive(true);
        Run("wait 1.2");
    }
}
