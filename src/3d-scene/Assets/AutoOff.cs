/*
 * Scales the attached Light's starting intensity by this object's height, clamped to 0..1, so y
 * 0.5 gives half intensity.
 */
using UnityEngine;

public partial class AutoOff : MonoBehaviour {
    private Light light;
    private float baseIntensity;
    private void Start() {
        // Set up the references. 
        light = GetComponent<Light>();

        baseIntensity = light.intensity;
    }

    /// <summary>
    /// Heights below zero switch the light fully off.
    /// </summary>
    private void Update() {
        float f = transform.position.y;

        if (f < 0)
            f = 0f;

        if (f > 1)
            f = 1f;

        light.intensity = baseIntensity * f;
    }
}
