// Plays the scene in Unity's place, one frame a line of standard input.
using UnityEngine;

public class Scene {
    /// <summary>
    /// Kept so that Frame can read their state after each update.
    /// </summary>
    public Transform sun, hero, crate, eye;

    public Scene() {
        // The scene list is static, so it is emptied first; otherwise objects from an earlier
        // Scene, such as one made by another test, would still get Start and Update and could
        // collide with these.
        GameObject.scene.Clear();
        // The pivot has no renderable part; rotating it turns the sun, whose world position comes
        // from the parent's rotation applied to its local (0, 0, 3).
        var pivot = Make(new(), typeof(SunRotate));
        pivot.Rotate(new(0, 0, 90));
        sun = Make(new(0, 0, 3), typeof(Light), typeof(AutoOff), typeof(ChangeLightColor), typeof(ChangeFog));
        sun.parent = pivot;
        hero = Make(new(), typeof(CharacterController), typeof(Animator), typeof(HeroControl));
        crate = Make(new(0, 0, 2), typeof(Collider), typeof(Rigidbody));
        Make(new(-2, 0, 0), typeof(Collider));
        eye = Make(new(), typeof(LookAround));
        // Start is sent only after every object exists, so scripts can look up components on other
        // objects.
        foreach (var o in GameObject.scene) o.SendMessage("Start");
    }

    static Transform Make(Vector3 at, params Type[] types) {
        var t = new GameObject(types).GetComponent<Transform>();
        t.localPosition = at;
        return t;
    }

    /// <summary>
    /// Input layout: [0] frame seconds, [1] to [4] the axes Horizontal, Vertical, Mouse X and Mouse
    /// Y, [5] 1 while shift is held; fewer than six values throws.
    /// </summary>
    public string Frame(params float[] input) {
        Time.deltaTime = input[0];
        Time.time += input[0];
        string[] axes = ["Horizontal", "Vertical", "Mouse X", "Mouse Y"];
        for (int i = 0; i < axes.Length; i++) Input.axes[axes[i]] = input[i + 1];
        // Keys are rebuilt each frame, so shift counts as held only in frames whose flag is 1.
        Input.keys.Clear();
        if (input[5] == 1) Input.keys.Add(KeyCode.LeftShift);
        foreach (var o in GameObject.scene) o.SendMessage("Update");
        var light = sun.GetComponent<Light>();
        var animator = hero.GetComponent<Animator>();
        var line = $"sun {sun.position} light {light.intensity:F2} {light.color} fog {RenderSettings.fogColor} {RenderSettings.fogEndDistance:F2} " +
            $"hero {hero.position} facing {hero.forward} speed {animator.floats.GetValueOrDefault("speed"):F2}{(animator.trigger == "dance" ? " dance" : "")} crate {crate.position} eye {eye.position}";
        // Cleared after the line is built, so "dance" appears only in the frame whose update set
        // the trigger.
        animator.trigger = null;
        return line;
    }

    public static void Main() {
        var scene = new Scene();
        // Tokens are split on single spaces, so doubled spaces yield empty tokens that float.Parse
        // rejects.
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(scene.Frame(line.Split(' ').Select(float.Parse).ToArray()));
    }
}
