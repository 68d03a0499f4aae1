// The host: builds the scenes the game loads, runs the frame loop and takes one command a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static partial class Host {
    /// <summary>
    /// Hooks for the press and release commands. LevelBody sets them, and Loaded clears both on
    /// every scene load so a level's handlers never fire in the next scene.
    /// </summary>
    public static Action onPress, onRelease;
    /// <summary>
    /// Parent of every placeholder that Fill makes. It is created on the first Fill, and again
    /// whenever the reference compares equal to null.
    /// </summary>
    static GameObject holder;
    static readonly Assembly Game = typeof(MenuPage).Assembly;
    /// <summary>
    /// Every Component type in the game's assembly except open generic definitions, which could not
    /// be passed to GetComponent&lt;T&gt;. Fill checks each object against this list.
    /// </summary>
    static readonly Type[] GameComponents = Game.GetTypes().Where(t => typeof(Component).IsAssignableFrom(t) && !t.IsGenericTypeDefinition).ToArray();

    /// <summary>
    /// Removing the handler before adding it means calling Start twice still leaves a single
    /// handler, so each load builds its scene once.
    /// </summary>
    public static void Start() {
        SceneManager.sceneLoaded -= Loaded;
        SceneManager.sceneLoaded += Loaded;
        EngineLoop.Reset();
        SceneManager.LoadScene("Home");
        EngineLoop.Frame();
    }

    /// <summary>
    /// Picks a builder from the scene name. "12" builds numbered level 12 and "Lv 4" builds mini
    /// level 4. "31" parses as an int but is out of range and doesn't start with "Lv ", so it
    /// prints "no scene named 31".
    /// </summary>
    static void Loaded(Scene scene, LoadSceneMode mode) {
        string n = scene.name;
        onPress = onRelease = null;
        if (n == "Home") BuildHome();
        else if (n == "Store") BuildStore();
        else if (n == "MiniGameMenu") BuildMiniGameMenu();
        else if (n == "SelfTestingPhoton") BuildMatch();
        else if (n == "Balloon" || n == "Bottle" || n == "Frisbee" || n == "Train") BuildFreeCoinsLevel(n);
        else if (int.TryParse(n, out int k) && k >= 1 && k <= 30) BuildLevel(k);
        else if (n.StartsWith("Lv ") && int.TryParse(n.Substring(3), out k)) BuildMiniLevel(k);
        else Console.WriteLine("no scene named " + n);
    }

    static partial void BuildLevel(int n);
    static partial void BuildFreeCoinsLevel(string name);
    static partial void BuildMiniGameMenu();
    static partial void BuildMiniLevel(int n);
    static partial void BuildMatch();

    /// <summary>
    /// Runs one text command, then one frame. The wait, drag, look, key and unknown commands return
    /// without that final frame: wait and drag run their own frames, key runs one of its own, and
    /// look and unknown commands run none.
    /// </summary>
    public static void Execute(string line) {
        // The split limit of 2 keeps spaces in the rest, so "call MenuPage Foo 3" gives the verb
        // "call" and the rest "MenuPage Foo 3".
        string[] w = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        string rest = w.Length > 1 ? w[1] : "";
        switch (w[0]) {
        case "load": SceneManager.LoadScene(rest); break;
        // The rest must be a number written with a dot as its decimal point, whatever the
        // machine's culture.
        case "wait": EngineLoop.Run(float.Parse(rest, CultureInfo.InvariantCulture)); return;
        case "click":
            // Find prefers an active object with that name, and the null-conditional turns a
            // missing object into a missing button.
            Button b = Find(rest)?.GetComponent<Button>();
            // The engine passes a click only to a shown button that takes it.
            if (b == null || !b.gameObject.activeInHierarchy || !b.interactable || !b.enabled) Console.WriteLine("no button " + rest);
            else b.onClick.Invoke();
            break;
        // The limit of 3 keeps any spaces inside the argument.
        case "call": Call(rest.Split(' ', 3)); break;
        case "press":
            Input.SetButton("Fire1", true);
            Input.SetMouseButton(0, true);
            // Both inputs are set before the hook runs, and the frame comes only after the hook.
            onPress?.Invoke();
            break;
        case "drag":
            string[] d = rest.Split(' ');
            float dx = float.Parse(d[0], CultureInfo.InvariantCulture), dy = float.Parse(d[1], CultureInfo.InvariantCulture);
            Input.SetAxis("Mouse X", dx);
            Input.SetAxis("Mouse Y", dy);
            // The mouse position moves by the same delta as the axes.
            Input.SetMousePosition(Input.mousePosition + new Vector3(dx, dy, 0));
            EngineLoop.Frame();
            Input.SetAxis("Mouse X", 0);
            // The axes go back to zero after this single frame, so only that frame sees the drag.
            Input.SetAxis("Mouse Y", 0);
            return;
        case "release":
            Input.SetButton("Fire1", false);
            Input.SetMouseButton(0, false);
            // A frame with the button up runs before onRelease, and a second frame follows after
            // the switch.
            EngineLoop.Frame();
            onRelease?.Invoke();
            break;
        case "hit": Hit(rest.Split(' ')); break;
        case "look": Look(rest); return;
        case "slide":
            string[] v = rest.Split(' ');
            GameObject bar = Find(v[0]);
            if (bar == null || !bar.activeInHierarchy || bar.GetComponent<Scrollbar>() == null) Console.WriteLine("no scrollbar " + v[0]);
            else bar.GetComponent<Scrollbar>().value = Mathf.Clamp(float.Parse(v[1], CultureInfo.InvariantCulture), 0f, 1f);
            break;
        case "remote": Remote(rest.Split(' ')); break;
        case "key":
            Input.SetAnyKey(true);
            EngineLoop.Frame();
            // Any key is held down for exactly one frame.
            Input.SetAnyKey(false);
            return;
        case "prefs": Prefs(rest); break;
        case "show":
            // Lists every active object with an enabled Text that isn't empty, as "name: text".
            foreach (GameObject o in EngineLoop.AllObjects.Where(o => o.activeInHierarchy)) {
                Text t = o.GetComponent<Text>();
                if (t != null && t.enabled && !string.IsNullOrEmpty(t.text)) Console.WriteLine(o.name + ": " + t.text);
            }
            break;
        default: Console.WriteLine("unknown command " + w[0]); return;
        }
        EngineLoop.Frame();
    }

    // call <Component> <Method> [argument]: public methods only, what a scene's button can bind.
    static void Call(string[] a) {
        // If no type has this name, the component lookup below is skipped and reports "not in the
        // scene".
        Type type = Game.GetType(a[0]);
        // OrderBy is stable, so an active object's component is chosen first, in scene order, and
        // an inactive one is used only when no active one has it.
        Component c = type == null ? null : EngineLoop.AllObjects.OrderBy(o => o.activeInHierarchy ? 0 : 1)
            .Select(o => Get(o, type)).FirstOrDefault(x => x != null);
        if (c == null) { Console.WriteLine("no " + a[0] + " in the scene"); return; }
        // The method must take exactly one parameter when an argument is given and none otherwise.
        // "call MenuPage Store" looks for a parameterless Store.
        int n = a.Length > 2 ? 1 : 0;
        MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)
            .FirstOrDefault(x => x.Name == (a.Length > 1 ? a[1] : "") && x.GetParameters().Length == n);
        if (m == null) { Console.WriteLine("no method " + string.Join(" ", a.Skip(1))); return; }
        // Only the first parameter's type is used to convert the argument.
        m.Invoke(c, n == 0 ? null : new[] { Arg(a[2], m.GetParameters()[0].ParameterType) });
    }

    /// <summary>
    /// Strings that aren't a number, bool, string or enum name an object. A GameObject parameter
    /// gets that object, and any other type gets its component of that type, or null if either is
    /// missing.
    /// </summary>
    static object Arg(string s, Type t) {
        if (t == typeof(int)) return int.Parse(s);
        if (t == typeof(float)) return float.Parse(s, CultureInfo.InvariantCulture);
        if (t == typeof(bool)) return bool.Parse(s);
        if (t == typeof(string)) return s;
        if (t.IsEnum) return Enum.Parse(t, s);
        GameObject o = Find(s);
        return t == typeof(GameObject) || o == null ? o : Get(o, t);
    }

    // hit <object> [<other>]: other (by default the newest object named "Arrow...") touches the object;
    // messages on both sides. The engine delivers contacts to active objects whose collider is on.
    static void Hit(string[] a) {
        GameObject target = Find(a[0]);
        // With no second name, the newest active object whose name starts with "Arrow" is used as
        // the arrow.
        GameObject arrow = a.Length > 1 ? Find(a[1]) : EngineLoop.AllObjects.LastOrDefault(o => o.activeInHierarchy && o.name.StartsWith("Arrow"));
        if (!Touchable(target) || !Touchable(arrow)) {
            Console.WriteLine("nothing to hit " + string.Join(" ", a));
            return;
        }
        // If either side has a 2D collider, both directions use the 2D message.
        bool twoD = target.GetComponent<Collider2D>() != null || arrow.GetComponent<Collider2D>() != null;
        // Each side gets the message with the other as the contact, target first and arrow second.
        foreach (var (self, other) in new[] { (target, arrow), (arrow, target) }) {
            if (twoD) self.SendMessage("OnCollisionEnter2D", new Collision2D(other));
            else {
                self.SendMessage("OnCollisionEnter", new Collision(other));
                Collider c = other.GetComponent<Collider>();
                // Trigger messages go only when the other side has a 3D Collider, and
                // OnTriggerStay is sent just once.
                if (c != null) {
                    self.SendMessage("OnTriggerEnter", c);
                    self.SendMessage("OnTriggerStay", c);
                }
            }
        }
    }

    static bool Touchable(GameObject o) {
        if (o == null || !o.activeInHierarchy) return false;
        Collider c = o.GetComponent<Collider>();
        Collider2D c2 = o.GetComponent<Collider2D>();
        // An object with no collider counts as touchable; only a disabled collider blocks the hit.
        return (c == null || c.enabled) && (c2 == null || c2.enabled);
    }

    // look <object>: whether it is active, where it is and how it is turned; a camera's field of view, a scrollbar's value.
    static void Look(string name) {
        GameObject o = Find(name);
        if (o == null) { Console.WriteLine("no object " + name); return; }
        Camera cam = o.GetComponent<Camera>();
        Scrollbar bar = o.GetComponent<Scrollbar>();
        Console.WriteLine(name + ": " + (o.activeInHierarchy ? "active" : "inactive") + ", position " + V(o.transform.position)
            + ", rotation " + V(o.transform.rotation.eulerAngles) + (cam != null ? ", fieldOfView " + N(cam.fieldOfView) : "")
            + (bar != null ? ", value " + N(bar.value) : ""));
    }

    /// <summary>
    /// Prints up to two decimals with trailing zeros dropped, so 12.345 gives "12.35" and 3 gives
    /// "3".
    /// </summary>
    static string N(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);
    static string V(Vector3 v) => "(" + N(v.x) + ", " + N(v.y) + ", " + N(v.z) + ")";

    static void Prefs(string key) {
        if (key != "") {
            // Reads the key as a string first. Only if that gives null does it try a float read
            // with NaN as the default, and only if that gives NaN does it read an int.
            Console.WriteLine(key + ": " + (!PlayerPrefs.HasKey(key) ? "(none)" : PlayerPrefs.GetString(key, null)
                ?? (float.IsNaN(PlayerPrefs.GetFloat(key, float.NaN)) ? PlayerPrefs.GetInt(key).ToString() : PlayerPrefs.GetFloat(key).ToString(CultureInfo.InvariantCulture))));
            return;
        }
        // Without a key, all stored prefs are listed from the file that PLAYERPREFS_PATH names, or
        // from playerprefs.txt.
        string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt";
        if (System.IO.File.Exists(path))
            foreach (string l in System.IO.File.ReadAllLines(path)) Console.WriteLine(string.Join(": ", l.Split('\t').Skip(1)));
    }

    public static GameObject Find(string name) {
        var all = EngineLoop.AllObjects.Where(o => o.name == name).ToList();
        // When names repeat, the newest active object wins, and failing that the newest inactive
        // one.
        return all.LastOrDefault(o => o.activeInHierarchy) ?? all.LastOrDefault();
    }

    public static GameObject Obj(string name, Transform parent = null, bool active = true) {
        GameObject o = new GameObject(name);
        // With worldPositionStays false, the new object keeps its local position under the parent.
        if (parent != null) o.transform.SetParent(parent, false);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// The object is always created active, so a caller that wants it hidden calls SetActive
    /// afterwards.
    /// </summary>
    public static T Add<T>(string name, Transform parent = null) where T : Component {
        return Obj(name, parent).AddComponent<T>();
    }

    // Blank placeholders for the game's unassigned public fields in root's hierarchy.
    public static void Fill(GameObject root) {
        // Walks the root and all its descendants, takes each game component found there and looks
        // at every public instance field. Non-null fields that aren't arrays are left alone, value
        // types included.
        if (holder == null) holder = Obj("Placeholders");
        foreach (Transform t in Tree(root.transform))
            foreach (Component c in GameComponents.Select(g => Get(t.gameObject, g)).Where(c => c != null))
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                    object v = f.GetValue(c);
                    if (f.FieldType.IsArray) {
                        Type e = f.FieldType.GetElementType();
                        // A null array becomes an empty one, so nothing gets filled but the field
                        // is no longer null.
                        Array arr = (Array)v ?? Array.CreateInstance(e, 0);
                        for (int i = 0; i < arr.Length; i++)
                            if (arr.GetValue(i) == null) arr.SetValue(Blank(e, f.Name + i), i);
                        f.SetValue(c, arr);
                    }
                    else if (v == null) f.SetValue(c, Blank(f.FieldType, f.Name));
                }
    }

    static object Blank(Type t, string name) {
        // Blank GameObjects start inactive, while Transforms and components get active objects
        // under the placeholder holder.
        if (t == typeof(GameObject)) return Obj(name, holder.transform, false);
        if (t == typeof(Transform)) return Obj(name, holder.transform).transform;
        if (typeof(Component).IsAssignableFrom(t)) return Invoke("AddComponent", Obj(name, holder.transform), t);
        if (t == typeof(AudioClip)) return new AudioClip(name);
        if (t == typeof(Sprite)) return new Sprite();
        if (t == typeof(Texture2D)) return new Texture2D(1, 1);
        // Any other type gets null, so such a field stays unset.
        return null;
    }

    /// <summary>
    /// Yields the parent before its children, in depth-first pre-order.
    /// </summary>
    static System.Collections.Generic.IEnumerable<Transform> Tree(Transform t) {
        yield return t;
        for (int i = 0; i < t.childCount; i++)
            foreach (Transform c in Tree(t.GetChild(i))) yield return c;
    }

    static Component Get(GameObject o, Type t) => (Component)Invoke("GetComponent", o, t);

    // GameObject.GetComponent<T>() / AddComponent<T>() for a type known at run time.
    static object Invoke(string generic, GameObject o, Type t) {
        // Picks the parameterless generic overload of GetComponent or AddComponent and closes it
        // over the run-time type.
        MethodInfo m = Array.Find(typeof(GameObject).GetMethods(), x => x.Name == generic && x.IsGenericMethod && x.GetParameters().Length == 0);
        object r = m.MakeGenericMethod(t).Invoke(o, null);
        // A destroyed or missing Unity object only compares equal to null through Unity's
        // overloaded operator. Returning a real null lets callers use ?? and != null on
        // object-typed values.
        return r is UnityEngine.Object u && u == null ? null : r;
    }
}
