// The two-player match "SelfTestingPhoton": this side's screen, both players and the networked arrow.
using System;
using System.IO;
using Photon.Pun;
using Photon.Realtime;
using UnityEngine;
using UnityEngine.UI;

public static partial class Host {
    static partial void BuildMatch() {
        // Kept across loads by its own code, so it lives on its own object.
        GameObject sound = Add<AudioSource>("SoundManagerMulti").gameObject;
        sound.AddComponent<SoundManagerMulti>();

        GameObject canvas = Obj("MainCanvas");
        Transform c = canvas.transform;
        canvas.AddComponent<PhotonView>().ViewID = 1;
        FetchingImgName fetch = canvas.AddComponent<FetchingImgName>();
        ScoreManager sm = canvas.AddComponent<ScoreManager>();
        ShootingTimmer timer = canvas.AddComponent<ShootingTimmer>();
        timer.count = 30;          // the round's length, as MatchStart sets time
        timer.enabled = false;     // MatchStart turns it on at 8 s

        fetch.MainCanvas = canvas;
        fetch.One = Add<Text>("Name1", c);
        fetch.Tow = Add<Text>("Name2", c);
        fetch.Plyr1Img = Add<Image>("Plyr1Img", c).gameObject;
        fetch.Plyr2Img = Add<Image>("Plyr2Img", c).gameObject;
        fetch.Search1 = MatchButton("Search1", c, fetch.Search1btn);
        fetch.Search2 = MatchButton("Search2", c, fetch.Search2btn);
        fetch.PlayerVisibleImage = new Sprite[7];
        sm.ImageSelection = fetch.ImageSelPopup = Obj("ImageSelPopup", c, false);
        for (int i = 0; i < 7; i++) Add<Image>("Button" + i, fetch.ImageSelPopup.transform);

        sm.IgPl1Img = Add<Image>("IgPl1Img", c).gameObject;
        sm.IgPl2Img = Add<Image>("IgPl2Img", c).gameObject;
        sm.IgPl1Name = Add<Text>("IgPl1Name", c).gameObject;
        sm.IgPl2Name = Add<Text>("IgPl2Name", c).gameObject;

        // The round's result popup.
        sm.LevelupPopup = Obj("LevelupPopup", c, false);
        Transform p = sm.LevelupPopup.transform;
        sm.LcPl1Img = Add<Image>("LcPl1Img", p).gameObject;
        sm.LcPl2Img = Add<Image>("LcPl2Img", p).gameObject;
        sm.LcPl1Name = Add<Text>("LcPl1Name", p).gameObject;
        sm.LcPl2Name = Add<Text>("LcPl2Name", p).gameObject;
        sm.WonCoinsPl1 = Add<Text>("WonCoinsPl1", p).gameObject;
        sm.WonCoinsPl2 = Add<Text>("WonCoinsPl2", p).gameObject;
        sm.player1scoreEnd = Add<Text>("player1scoreEnd", p).gameObject;
        sm.player2scoreEnd = Add<Text>("player2scoreEnd", p).gameObject;
        sm.WinText = Add<Text>("WinText", p);
        sm.Waiting = Add<Text>("Waiting", p);
        sm.WantToPlayAgain = Add<Text>("WantToPlayAgain", p);
        sm.RetryBtn = MatchButton("RetryBtn", p, sm.RetryBtnClicked);
        sm.RetryBtn2 = MatchButton("RetryBtn2", p, sm.RetryBtnClicked2);
        sm.YesBtn = MatchButton("YesBtn", p, sm.YesBtnClicked);
        sm.NoBtn = MatchButton("NoBtn", p, sm.NoBtnClicked);

        // The networked arrow: child 0 turns, child 2 is its camera; kept inactive as a prefab.
        GameObject arrow = Obj("NetArrowPrefab", null, false);
        arrow.AddComponent<Rigidbody>();
        arrow.AddComponent<PhotonView>();
        arrow.AddComponent<Arrow>();
        Obj("Mesh", Add<MoverRotator>("Rotator", arrow.transform).transform);
        Obj("Trail", arrow.transform);
        Add<Camera>("Cam", arrow.transform).enabled = false;
        PhotonNetwork.RegisterPrefab(Path.Combine("PhotonPrefabs", "ArrowNAME"), arrow);

        // The other player (second user of the sign-in stand-in), then this side's player.
        string[] users = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Facebook", "users.txt"));
        Player other = new Player(2);
        other.NickName = users[1].Split(' ')[0];
        MatchPlayer("OtherPlayer", arrow, 3, new Vector3(0f, 0f, -6f)).GetComponent<PhotonView>().Owner = other;
        MatchPlayer("MyPlayer", arrow, 2, Vector3.zero);

        string[] numbers = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };
        for (int i = 0; i < numbers.Length; i++) {
            GameObject t = Obj(numbers[i]);
            t.AddComponent<Collider>();
            t.transform.position = new Vector3(i - 5f, 1f, 20f);
        }
        Obj("Ground").tag = "Ground";
        Fill(sound);
        Fill(canvas);
        Fill(arrow);
    }

    // The other device's messages as they arrive here: "remote arrow" (its Instantiate of the arrow) or
    // "remote <object> <Method>" (its RPC on that object's view).
    static void Remote(string[] a) {
        GameObject other = Find("OtherPlayer");
        if (other == null) { Console.WriteLine("no other player in this scene"); return; }
        if (a[0] == "arrow") {
            PhotonNetwork.ReceiveInstantiate(other.GetComponent<PhotonView>().Owner, Path.Combine("PhotonPrefabs", "ArrowNAME"), other.transform.position, other.transform.rotation);
            return;
        }
        PhotonView view = Find(a[0])?.GetComponent<PhotonView>();
        if (view == null) Console.WriteLine("no PhotonView on " + a[0]);
        else if (a.Length < 2 || !PhotonNetwork.ReceiveRPC(view.ViewID, a[1])) Console.WriteLine("no RPC " + string.Join(" ", a));
    }

    static GameObject MatchButton(string name, Transform parent, UnityEngine.Events.UnityAction onClick) {
        Button b = Add<Button>(name, parent);
        b.onClick.AddListener(onClick);
        return b.gameObject;
    }

    // A player: child 0 holds the bows (each with its animator and the arrow on its string), and
    // "CameraView" is the aim that the drag turns.
    static GameObject MatchPlayer(string name, GameObject arrow, int viewId, Vector3 position) {
        GameObject pl = Obj(name);
        pl.transform.position = position;
        PhotonView view = pl.AddComponent<PhotonView>();
        view.ViewID = viewId;
        Shooting s = pl.AddComponent<Shooting>();
        s.PV = view;
        Transform bows = Obj("Bows", pl.transform).transform;
        for (int i = 0; i < 5; i++)
            Obj("Nock", Obj("String", Add<Animator>("Bow" + i, bows).transform).transform);
        s.aimCam = Obj("CameraView", pl.transform);
        s.arrow = arrow;
        Fill(pl);
        return pl;
    }
}
