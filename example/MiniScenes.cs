// The time race mini game's scenes: its menu and the 2D levels "Lv N".
using UnityEngine;
using UnityEngine.UI;

public static partial class Host {
    static partial void BuildMiniGameMenu() {
        MiniGameMainMenu menu = Add<MiniGameMainMenu>("MiniGameMainMenu");
        Add<Button>("Play", menu.transform).onClick.AddListener(menu.OnPlayBtnClick);
        Add<Button>("Home", menu.transform).onClick.AddListener(menu.HomeBtn);
    }

    static partial void BuildMiniLevel(int n) {
        GameObject root = Obj("Level");
        GameManager gm = Add<GameManager>("GameManager", root.transform);
        Add<AudioSource>("SoundManager2d", root.transform).gameObject.AddComponent<SoundManager2d>();
        Add<UI>("UI", root.transform);
        Add<Tutorial>("Tutorial", root.transform);

        // Birds patrol between two waypoints; Damage turns off their collider and animator, then gravity.
        Transform left = Obj("BirdLeft", root.transform).transform, right = Obj("BirdRight", root.transform).transform;
        left.position = new Vector3(-3f, 2f, 0f);
        right.position = new Vector3(3f, 2f, 0f);
        Bird bird = Add<Bird>("Bird", root.transform);
        bird.transform.position = new Vector3(0f, 2f, 0f);
        bird.pos1 = left;
        bird.pos2 = right;
        bird.gameObject.AddComponent<CircleCollider2D>();
        bird.gameObject.AddComponent<Animator>();
        bird.gameObject.AddComponent<Rigidbody2D>().gravityScale = 0f;

        Sheep sheep = Add<Sheep>("Sheep", root.transform);
        sheep.gameObject.AddComponent<Animator>();
        sheep.Tutorial = Obj("SheepHint", root.transform).transform;
        TNTBomb tnt = Add<TNTBomb>("TNT", root.transform);
        tnt.gameObject.AddComponent<SpriteRenderer>();
        tnt.gameObject.AddComponent<Collider2D>();
        Add<Cloud>("Cloud", root.transform);
        Add<WindMill>("WindMill", root.transform);

        // The arrow prefab that GameManager shoots, tagged "Player" for the TNT; copies are what the hit command moves.
        gm.arrow = Obj("Arrow", root.transform, false);
        gm.arrow.tag = "Player";
        gm.arrow.AddComponent<Collider2D>();
        gm.arrow.AddComponent<Rigidbody2D>();
        gm.arrow.AddComponent<MiniArrow>();

        // Panels the game shows when the level is lost or the arrows run out.
        gm.gameFail = Obj("GameFail", root.transform, false);
        gm.gameFail.AddComponent<UIGameFail>();
        Add<Text>("FailText", gm.gameFail.transform).text = "LEVEL FAILED";
        gm.outOfArrow = Obj("OutOfArrow", root.transform, false);
        gm.outOfArrow.AddComponent<UIOutOfArrow>();
        Add<Text>("OutOfArrowText", gm.outOfArrow.transform).text = "OUT OF ARROWS";
        Fill(root);
    }
}
