// A stand-in for the Unity engine: only the members that the scripts call.
using System.Reflection;
using System.Numerics;

namespace UnityEngine;

public enum KeyCode { LeftShift }
public enum Space { Self }
public enum ForceMode { VelocityChange }

public struct Vector3(float x, float y, float z) {
    public float x = x, y = y, z = z;
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 forward => new(0, 0, 1);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    /// <summary>
    /// A zero vector gives NaN here, unlike Unity, which returns zero.
    /// </summary>
    public Vector3 normalized => this * (1 / magnitude);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public static Vector3 operator *(float f, Vector3 a) => a * f;
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Color(float r, float g, float b) {
    public float r = r, g = g, b = b;
    public static Color operator +(Color a, Color c) => new(a.r + c.r, a.g + c.g, a.b + c.b);
    public static Color operator *(float f, Color c) => new(f * c.r, f * c.g, f * c.b);
    public override string ToString() => $"({r:F2}, {g:F2}, {b:F2})";
}

public static class Mathf {
    public static float Max(float a, float b) => MathF.Max(a, b);
    public static float Min(float a, float b) => MathF.Min(a, b);
}

public static class Time {
    public static float deltaTime, time;
}

public static class RenderSettings {
    public static Color fogColor;
    public static float fogEndDistance;
}

public static class Input {
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keys = new();
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetKey(KeyCode key) => keys.Contains(key);
}

public class GameObject {
    public static List<GameObject> scene = new();
    List<Component> components = new();

    public GameObject(params Type[] types) {
        scene.Add(this);
        foreach (var type in types.Prepend(typeof(Transform))) {
            var c = (Component)Activator.CreateInstance(type);
            components.Add(c);
            c.gameObject = this;
            c.transform = GetComponent<Transform>();
        }
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string name, object value = null) {
        foreach (var c in components)
            c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(c, value == null ? null : [value]);
    }
}

public class Component {
    public GameObject gameObject;
    public Transform transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Light : Component {
    public float intensity = 1;
    public Color color;
}

public class Collider : Component { }

public class ControllerColliderHit {
    public Collider collider;
}

public class Transform : Component {
    public Transform parent;
    /// <summary>
    /// forward is a plain field, unlike Unity, where it follows the rotation.
    /// </summary>
    public Vector3 localPosition, forward;
    public Quaternion localRotation = Quaternion.Identity;
    public Vector3 position {
        get {
            if (parent == null) return localPosition;
            // Only the parent's own rotation is applied, unlike Unity, which composes all
            // ancestors' rotations and scales.
            var v = System.Numerics.Vector3.Transform(new(localPosition.x, localPosition.y, localPosition.z), parent.localRotation);
            return parent.position + new Vector3(v.X, v.Y, v.Z);
        }
    }
    public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) {
        var d = MathF.PI / 180;
        localRotation *= Quaternion.CreateFromYawPitchRoll(eulers.y * d, eulers.x * d, eulers.z * d);
    }
}

public class CharacterController : Component {
    public Vector3 velocity;
    /// <summary>
    /// Unlike Unity, no gravity is added and colliders never block the move.
    /// </summary>
    public void SimpleMove(Vector3 speed) {
        velocity = new(speed.x, 0, speed.z);
        transform.localPosition += velocity * Time.deltaTime;
        foreach (var o in GameObject.scene)
            if (o != gameObject && o.GetComponent<Collider>() is Collider c && (c.transform.position + -1 * transform.position).magnitude < 1)
                gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = c });
    }
}

public class Rigidbody : Component {
    public Vector3 velocity;
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
    void Update() => transform.localPosition += velocity * Time.deltaTime;
}

public struct AnimatorStateInfo {
    public float normalizedTime;
}

public class Animator : Component {
    public Dictionary<string, float> floats = new();
    public string trigger;
    float triggerTime;
    public void SetFloat(string name, float value) => floats[name] = value;
    public void SetTrigger(string name) => (trigger, triggerTime) = (name, Time.time);
    /// <summary>
    /// Seconds since the trigger, unlike Unity, where it counts passes through the current state.
    /// </summary>
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new() { normalizedTime = Time.time - triggerTime };
}
