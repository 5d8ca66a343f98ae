/*
 * Spins this object about its own local Y axis at rotateSpeed degrees per second, independent of
 * frame rate.
 */
using UnityEngine;

public partial class SunRotate : MonoBehaviour {
    public float rotateSpeed;
    public SunRotate() {
        rotateSpeed = 1.0f;
    }

    void Start() {

    }

    void Update() {
        transform.Rotate(new Vector3(0, Time.deltaTime * rotateSpeed, 0), Space.Self);
    }
}
