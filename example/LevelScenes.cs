// The single-player level scenes: numbered levels "1".."30" and the free-coins levels.
using UnityEngine;
using UnityEngine.UI;

public static partial class Host {
    /// <summary>
    /// Targets per stage are 1 + n / 10: one for levels 1 to 9, two for 10 to 19, three for 20 to
    /// 29 and four for level 30.
    /// </summary>
    static partial void BuildLevel(int n) {
        Transform root = LevelBody("Target", 1 + n / 10, false);
        // Finds the SceneChanger that LevelBody created under that name.
        SceneChanger sc = Find("SceneChanger").GetComponent<SceneChanger>();
        // The three parachute boxes go only into the second stage.
        Parachutes(sc.Scene2.transform);
        // From level 2 the first target of each stage moves, a different way on each level.
        GameObject[] stages = { sc.Scene1, sc.Scene2, sc.Scene3 };
        // The first target of each stage moves by kind (n - 2 + s) % 5. Level 2 gives 0, 1, 2 and
        // level 5 gives 3, 4, 0, while level 1 gets no movers.
        for (int s = 0; s < 3 && n >= 2; s++) Mover(stages[s].transform.GetChild(0).gameObject, (n - 2 + s) % 5);
        // Even levels get a windmill and multiples of 3 get lightning, so level 6 gets both.
        if (n % 2 == 0) Add<WindMill>("WindMill", root);
        if (n % 3 == 0) Add<scriptforlightning>("Lightning", root);

        // Numbered levels only: the bow range hints and the in-game bow slots (their names are ints).
        Add<ToCheckCrossHair>("ToCheckCrossHair", root).CrossHair = Find("CrossHair");
        // One in-game slot per bow under the UpGreadIngame image, each priced from BowPrice.
        for (int i = 0; i < BowPrice.Length; i++)
            Slot<UpgreadIngameEvledex>("Bow", i, Find("UpGreadIngame").transform).BowPrice = BowPrice[i];
        // Runs after all the level's extras are wired, so only fields that are still unset get
        // placeholders.
        Fill(root.gameObject);
    }

    static partial void BuildFreeCoinsLevel(string name) {
        // Free-coins levels have two targets per stage, prefixed with the level's name, such as
        // "Bottle1-2", and are marked free.
        Transform root = LevelBody(name, 2, true);
        ScoresManager sm = Find("ScoresManager").GetComponent<ScoresManager>();
        if (name == "Balloon") {
            sm.balloons = true;
            Add<LockingOfFreeCoins>("Locking", root);
            PipeShot p = Add<PipeShot>("Pipe", root);
            p.gameObject.AddComponent<MeshCollider>();
            p.Cameraforsideview = Add<Camera>("SideCamera", root).gameObject;
            // The side-view camera exists but starts disabled.
            p.Cameraforsideview.GetComponent<Camera>().enabled = false;
            p.Arrow = Obj("PipeArrow", p.transform, false);
            p.Balloon = Obj("PipeBalloon", p.transform);
            // The pipe's arrow and burst start hidden, while its balloon is shown.
            p.partical = Obj("PipeBurst", p.transform, false);
        }
        else if (name == "Bottle") {
            sm.Bottle = true;
            Add<LockingOffBottle>("Locking", root);
            WaterShoot w = Add<WaterShoot>("WaterBall", root);
            w.gameObject.AddComponent<MeshCollider>();
            w.Arrow = Obj("BallArrow", w.transform, false);
            w.BallAnim = Obj("BallAnim", w.transform);
            w.partical = Obj("Splash", w.transform, false);
            OtherObjectsHit o = Add<OtherObjectsHit>("Crate", root);
            o.gameObject.AddComponent<MeshCollider>();
            // The crate's dust sits under the level root, not under the crate.
            o.partical = Obj("CrateDust", root, false);
        }
        else if (name == "Frisbee") {
            sm.Frisbee = true;
            Add<LockingOfFreesbee>("Locking", root);
            Ring r = Add<Ring>("Ring", root);
            r.gameObject.AddComponent<MeshCollider>();
            r.Wall = Obj("RingWall", root);
            // Here the three parachute boxes go straight under the level root.
            Parachutes(root);
        }
        else {
            // The train level is the board level that Retry counts with "Train".
            sm.BoardComplete = true;
            Add<lockingOfTrain>("Locking", root);
            Train t = Add<Train>("TrainLoop", root);
            t.gameObject.AddComponent<MeshCollider>();
            t.genrate = Obj("TrainStart", root);
            // The train's start point is placed at (-60, 0, 40).
            t.genrate.transform.position = new Vector3(-60, 0, 40);
            Add<MeshCollider>("TrainEngine", root);
            // Of the train's objects, only the wagon is tagged "Ground".
            Add<MeshCollider>("Wagon", root).gameObject.tag = "Ground";
            Add<OnObjects>("OnObjects", root).TargetWall = Obj("TargetWall", root);
        }
        // One Fill covers everything under the level root.
        Fill(root.gameObject);
    }

    // What every level holds; targets named <prefix><stage>-<i>, perStage of them in each of 3 stages.
    static Transform LevelBody(string prefix, int perStage, bool free) {
        // Everything is built under this root, so one Fill on it reaches the whole level.
        Transform root = Obj("Level").transform;
        // Singletons first: components are visited in creation order.
        InGameUIManager ui = Add<AudioSource>("Canvas", root).gameObject.AddComponent<InGameUIManager>();
        ScoresManager sm = Add<ScoresManager>("ScoresManager", root);
        Add<AudioSource>("SoundManager", root).gameObject.AddComponent<SoundManager>();
        // Marks the scores manager free for the free-coins levels and not free for numbered ones.
        sm.FreeCoins = free;

        // The player: child 0 the bow holder (bow models in "Bow" order), "CameraView".
        Transform player = Add<ShootingPlayerController>("Player", root).transform;
        // This local hides the static placeholder holder, so inside LevelBody "holder" means the
        // bow holder.
        GameObject holder = Add<AudioSource>("BowHolder", player).gameObject;
        shooot bow = holder.AddComponent<shooot>();
        holder.AddComponent<MouseLook>();
        Obj("CameraView", player);
        // For i = 2 this makes BowModel2 with String2 and its hidden Nock2, and Sight2 >
        // SightBase2 > SightMount2 holding Lens2 and Scope2.
        for (int i = 0; i < BowPrice.Length; i++) {
            // Per bow: 0/0 the nocked arrow, 1/0/0/1 the scope.
            Transform m = Obj("BowModel" + i, holder.transform).transform;
            Obj("Nock" + i, Obj("String" + i, m).transform, false);
            Transform s = Obj("SightBase" + i, Obj("Sight" + i, m).transform).transform;
            s = Obj("SightMount" + i, s).transform;
            Obj("Lens" + i, s);
            Obj("Scope" + i, s);
        }
        // The arrow prefab: Rigidbody, collider, 0 mesh, 1 fletching, 2 flight camera.
        bow.arrow = Add<Rigidbody>("PrefabArrow", root).gameObject;
        bow.arrow.AddComponent<MeshCollider>();
        Add<MeshRenderer>("Shaft", bow.arrow.transform);
        Obj("Fletching", bow.arrow.transform);
        Add<Camera>("FlightCam", bow.arrow.transform).enabled = false;
        // The prefab stays inactive, so the hit command's default never picks it; its name starts
        // with "Prefab", not "Arrow".
        bow.arrow.SetActive(false);
        // A press reaches TouchDown only once TouchArea is enabled, and it starts disabled below,
        // so an early press does nothing. A release always reaches TouchUp.
        onPress = () => { if (ui.TouchArea.enabled) bow.TouchDown(); };
        onRelease = () => bow.TouchUp();

        // Three stages of targets.
        SceneChanger sc = Add<SceneChanger>("SceneChanger", root);
        GameObject[] stage = new GameObject[3];
        for (int s = 0; s < 3; s++) {
            stage[s] = Obj("Stage" + (s + 1), sc.transform);
            for (int i = 0; i < perStage; i++) {
                // For prefix "Target", s = 1 and i = 0, this names the target "Target2-1" and
                // places it at (0, 0, 45). Targets sit 4 apart across and stages 15 apart in
                // depth.
                GameObject t = Add<MeshCollider>(prefix + (s + 1) + "-" + (i + 1), stage[s].transform).gameObject;
                t.transform.position = new Vector3(4 * i, 0, 30 + 15 * s);
                // The target is tagged "Target" and carries a collider plus targetHit.
                t.tag = "Target";
                t.AddComponent<targetHit>();
            }
        }
        (sc.Scene1, sc.Scene2, sc.Scene3) = (stage[0], stage[1], stage[2]);

        // Screen: touch area (off for the first second), intro pieces, popups with their texts.
        Transform c = ui.transform;
        ui.TouchArea = Add<Image>("TouchArea", c);
        // TouchArea starts disabled.
        ui.TouchArea.enabled = false;
        ui.Arrow = Add<Image>("IntroArrow", c);
        ui.Targetpartical = Add<Image>("Targetpartical", c);
        // The target particle image rotates through MoverRotator.
        ui.Targetpartical.gameObject.AddComponent<MoverRotator>().isRotate = true;
        Obj("Sparkle", ui.Targetpartical.transform);
        ui.UpGreadIngame = Add<Image>("UpGreadIngame", c);
        ui.zoom = Add<Button>("zoom", c).gameObject;
        ui.ZoomText = Add<Text>("ZoomText", ui.zoom.transform);
        ui.DontHave = Add<Image>("DontHave", c);
        ui.DontText = Add<Text>("DontText", ui.DontHave.transform);
        // The cross popup starts hidden.
        ui.CrossPopup = Obj("CrossPopup", c, false);
        ui.CrossText = Add<Text>("CrossText", ui.CrossPopup.transform);
        // Main popup: 0 text, 1 close, 2 zoom purchase, 3 upgrade hint.
        ui.MainPopUp = Obj("MainPopUp", c, false);
        ui.MainPopUpText = Add<Text>("MainPopUpText", ui.MainPopUp.transform);
        // The close button runs the UI manager's MainPopupClose.
        Add<Button>("MainPopUpClose", ui.MainPopUp.transform).onClick.AddListener(ui.MainPopupClose);
        ui.ZoomPurchesBtn = Obj("ZoomPurchesBtn", ui.MainPopUp.transform, false);
        // The zoom purchase and upgrade hint children both start hidden, after the text and close
        // button.
        Obj("UpgradeHint", ui.MainPopUp.transform, false);

        // End boxes under obj: 0 complete (with Next), 1 failed (7 upgrade, 8 back, animated).
        sm.boxBg = Obj("boxBg", c, false);
        // The end boxes hang under this object, which sits under the Canvas.
        sm.obj = Obj("Boxes", c).transform;
        sm.compBox = Obj("compBox", sm.obj, false);
        Add<Text>("CompleteText", sm.compBox.transform).text = "LEVEL COMPLETE";
        // Next is the second child of the complete box, after its text.
        Add<Button>("Next", sm.compBox.transform).gameObject.AddComponent<NextBtnScript>();
        sm.failBox = Obj("failBox", sm.obj, false);
        Add<Text>("FailText", sm.failBox.transform).text = "LEVEL FAILED";
        // Starting at 1 puts the six items at indices 1 to 6 after FailText at 0, which places
        // FailUpgrade at 7 and FailUpgradeBack at 8.
        for (int i = 1; i < 7; i++) Obj("FailItem" + i, sm.failBox.transform);
        Add<Animator>("FailUpgrade", sm.failBox.transform);
        // The back animator starts hidden while FailUpgrade shows.
        Add<Animator>("FailUpgradeBack", sm.failBox.transform).gameObject.SetActive(false);
        Add<Button>("Retry", c).gameObject.AddComponent<RetryBtnScript>();
        Add<Button>("Home", c).gameObject.AddComponent<HomeBtnScript>();
        Add<Button>("Store", c).gameObject.AddComponent<StoreBtnScript>();
        // Pause and Resume run the scores manager's methods directly.
        Add<Button>("Pause", c).onClick.AddListener(sm.Pause);
        Add<Button>("Resume", c).onClick.AddListener(sm.Resume);

        // Zoom scope (children 0, 1 its overlay), the crosshair, help overlays.
        ZoomIn z = Add<Image>("ZoomIn", c).gameObject.AddComponent<ZoomIn>();
        // The scope image is turned off, and both of its overlay children start hidden.
        z.GetComponent<Image>().enabled = false;
        Obj("ScopeRing", z.transform, false);
        Obj("ScopeFill", z.transform, false);
        // The zoom button runs ZoomIn.Zoom.
        ui.zoom.GetComponent<Button>().onClick.AddListener(z.Zoom);
        z.ZoomCamera = Add<Camera>("ZoomCamera", root).gameObject;
        // The zoom camera exists but starts disabled.
        z.ZoomCamera.GetComponent<Camera>().enabled = false;
        // The crosshair sits under the player, and this is the object that BuildLevel's
        // Find("CrossHair") returns.
        z.crosshair = Add<MeshRenderer>("CrossHair", player).gameObject;
        Add<HelpMainScriptIngame>("HelpMain", c);
        Add<HelpEquipMainIngame>("HelpEquip", c);

        // The one object that must not be hit, and the scenery.
        GameObject villager = Add<Animator>("Villager", root).gameObject;
        villager.AddComponent<MeshCollider>();
        // The villager has a collider and Wronghit, so the hit command can reach it.
        villager.AddComponent<Wronghit>();
        Add<Cloud>("Cloud", root);
        AudioSource cheer = Add<AudioSource>("CheerSound", root);
        cheer.clip = new AudioClip("Cheer", 3f);
        // The cheer sound carries SoundAutoDestroyer.
        cheer.gameObject.AddComponent<SoundAutoDestroyer>();
        ParticleSystem dust = Add<ParticleSystem>("Dust", root);
        // MainModule is a struct whose setters write through to the particle system, so setting
        // duration on this copy still applies.
        ParticleSystem.MainModule main = dust.main;
        main.duration = 1f;
        dust.gameObject.AddComponent<WFX_AutoDestructShuriken>();
        // The caller adds level-specific objects to this root and then fills it.
        return root;
    }

    // Parachute boxes: only the one numbered by "parabox" shows.
    static void Parachutes(Transform parent) {
        // Boxes 1 to 3 each swing at speed 20, with one second each way starting to the left. Each
        // box's child parachute is its offpara.
        for (int i = 1; i <= 3; i++) {
            GameObject p = Add<MeshRenderer>("Parashootbox" + i, parent).gameObject;
            p.AddComponent<MeshCollider>();
            LeftRightRotator swing = p.AddComponent<LeftRightRotator>();
            (swing.speed, swing.Ltime, swing.Rtime, swing.left, swing.case1) = (20, 1, 1, true, 1);
            p.AddComponent<Parashoot>().offpara = Add<MeshRenderer>("Parachute" + i, p.transform).gameObject;
        }
    }

    // A moving target: 0 slides, 1 swings, 2 bobs, 3 turns to and fro, 4 travels and spins.
    static void Mover(GameObject t, int kind) {
        // Kind 0 slides left and right at speed 2, three seconds each way.
        if (kind == 0) {
            LeftRightMove m = t.AddComponent<LeftRightMove>();
            (m.speed, m.Ltime, m.Rtime, m.left, m.case1) = (2, 3, 3, true, 1);
        }
        else if (kind == 1) {
            // Kind 1 swings at speed 30, two seconds each way.
            LeftRightRotator r = t.AddComponent<LeftRightRotator>();
            (r.speed, r.Ltime, r.Rtime, r.left, r.case1) = (30, 2, 2, true, 1);
        }
        else if (kind == 2) {
            // Kind 2 bobs up and down at speed 1, two seconds each way.
            updownmove u = t.AddComponent<updownmove>();
            (u.speed, u.Ltime, u.Rtime, u.left, u.case1) = (1, 2, 2, true, 1);
        }
        else if (kind == 3) {
            // Kind 3 turns between -30 and 30 degrees about y at speed 0.5.
            RotationPong p = t.AddComponent<RotationPong>();
            (p.speed, p.fromVector, p.toVector) = (0.5f, new Vector3(0, -30, 0), new Vector3(0, 30, 0));
        }
        else {
            // Kind 4 travels and spins upward at rotate speed 5.
            MoverRotator m = t.AddComponent<MoverRotator>();
            Obj("Body", t.transform);
            // The end point is a sibling under the stage, not a child of the target, so it stays
            // put while the target moves.
            m.endPos = Obj(t.name + "End", t.transform.parent).transform;
            // The end point is 10 units along x from where the target starts.
            m.endPos.position = t.transform.position + new Vector3(10, 0, 0);
            (m.isMovable, m.moveSpeed, m.isRotate, m.rotateSpeed, m.RotationDir) = (true, 1, true, 5, MoverRotator.rotDirection.Up);
        }
    }
}
