/*
 * Moves this object within its parent's local space from accumulated mouse movement, keeping each
 * axis offset within plus or minus maxDist while z stays unchanged.
 */
using UnityEngine;

public partial class LookAround : MonoBehaviour {
    public float maxDist, mouseSensitivity;
    private float mx, my;
    public LookAround() {
        mx = 0.0f;
        my = 0.0f;
        maxDist = 1.0f;
        mouseSensitivity = 1.0f;
    }
    void Start() {

    }
    void Update() {
        Vector3 t = transform.localPosition;
        mx += mouseSensitivity * Input.GetAxis("Mouse X");
        // The accumulated value is clamped to -1..1, so with maxDist 1 a value of 0.5 places the
        // object at x 0.5.
        mx = Mathf.Max(Mathf.Min(mx, 1), -1);
        my += mouseSensitivity * Input.GetAxis("Mouse Y");
        my = Mathf.Max(Mathf.Min(my, 1), -1);
        t.x = mx * maxDist;
        t.y = my * maxDist;
        transform.localPosition = t;
    }
}
