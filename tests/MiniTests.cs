// The time race mini game (jobs 21, 22) through the host's scenes, then the rules they rest on.
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class MiniTests : HostTest {
    static string Scene => SceneManager.GetActiveScene().name;

    // One shot (press, pull back, release), then the given commands; returns what they printed.
    string Shoot(params string[] then) => Run(new[] { "press", "drag -5 -5", "release" }.Concat(then).ToArray());

    static bool Exists<T>() where T : Component {
        return EngineLoop.AllObjects.Any(o => o.GetComponent<T>() != null);
    }

    // Job 21: Play opens the saved level (Lv 1 on first launch), Home goes back.
    [Fact]
    public void Job21_MiniMenuPlaysTheSavedLevelAndGoesHome() {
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

    // Job 22: texts and tutorial; shots count down, a hit bird falls and scores, the sheep runs, the TNT
    // explodes on the arrow; no bird left saves the next level, which Play opens.
    [Fact]
    public void Job22_MiniLevelShootsHitsAndItsWinOpensTheNext() {
        Start();
        string shown = Run("load Lv 1", "show");
        Assert.Contains("levelName: Lv 1", shown);
        Assert.Contains("arrow: 5", shown);
        Assert.Contains("score: 0", shown);
        Run("wait 0.5");
        Assert.True(Exists<Tutorial>());
        Run("key");
        Assert.False(Exists<Tutorial>());

        Assert.Contains("arrow: 4", Shoot("show"));
        Assert.Contains("sound: soundSheep", Run("hit Sheep", "wait 0.1"));
        Assert.True(Host.Find("Sheep").transform.position.x < -0.3f);
        Assert.Contains("sound: soundExplosion", Run("hit TNT"));
        Assert.Null(Host.Find("TNT"));
        Assert.Null(Host.Find("Arrow(Clone)"));

        GameObject bird = Host.Find("Bird");
        Assert.True(bird.transform.position.x > 0.9f);
        Shoot();
        Assert.Contains("sound: deadSound", Run("hit Bird"));
        Assert.Contains("score: 1", Run("wait 0.2", "show"));
        Assert.Equal(1f, bird.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Equal(2, PlayerPrefs.GetInt("MiniLevelNo"));
        Run("load MiniGameMenu", "click Play");
        Assert.Equal("Lv 2", Scene);
    }

    // The last arrow shows the out-of-arrow panel (it closes) and no shot follows; the fail panel waits
    // until that arrow has landed.
    [Fact]
    public void OutOfArrowsShowsItsPanelThenFailsOnceTheLastArrowLands() {
        Start();
        Run("load Lv 1");
        for (int i = 0; i < 5; i++) Shoot();
        Assert.Contains("OutOfArrowText: OUT OF ARROWS", Shoot("show"));
        Assert.Equal(5, EngineLoop.AllObjects.Count(o => o.name == "Arrow(Clone)"));
        string shown = Run("call UIOutOfArrow DisActive", "wait 2.5", "show");
        Assert.DoesNotContain("OUT OF ARROWS", shown);
        Assert.DoesNotContain("FailText", shown);
        Assert.Contains("FailText: LEVEL FAILED", Run("wait 0.5", "show"));
        Assert.Equal(0, PlayerPrefs.GetInt("MiniGameCounter"));
        Assert.False(PlayerPrefs.HasKey("MiniLevelNo"));
    }

    // Outside level 1 the tutorial goes without a key; each level starts with its own counts.
    [Fact]
    public void OtherLevelsSkipTutorialAndStartFresh() {
        Start();
        Run("load Lv 1");
        Shoot("hit Bird");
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
        GameObject bird = Host.Find("Bird");
        bird.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, -4.9f);
        Run("hit TNT Bird", "wait 0.1");
        Assert.NotNull(Host.Find("TNT"));

        bird.GetComponent<Rigidbody2D>().velocity = new Vector2(3f, -4f);
        Run("hit TNT Bird", "wait 0.1");
        Assert.Null(Host.Find("TNT"));
        Assert.NotNull(Host.Find("Bird"));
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
        for (int i = 0; i < 5; i++) Shoot();
        Run("wait 4.2");
    }
}
