/*
 * Blends the global fog color and end distance from this object's height, using dawn values at y 0
 * and moving toward noon values above and night values below. Each frame writes both results
 * straight into RenderSettings, so this should be the only script setting fog there.
 */
using UnityEngine;

public partial class ChangeFog : MonoBehaviour {
    public Color fogNoon, fogDawn, fogNight;
    public float fogDistanceNoon, fogDistanceNight, fogDistanceDawn;
    public ChangeFog() {
        fogNoon = new Color(0.63f, 0.68f, 0.66f);
        fogDawn = new Color(0.6f, 0.56f, 0.34f);
        fogNight = new Color(0f, 0f, 0f);
        fogDistanceNoon = 1000f;
        fogDistanceNight = 100f;
        fogDistanceDawn = 750f;
    }

    void Start() {

    }

    void Update() {
        Color fogColor;
        float fogDistance;

        // Full noon or night is reached at a height of 2 either way, and beyond it the blend stays
        // clamped.
        float maxY = 2f;

        float y = transform.position.y;

        if (y >= 0) {
            // For example, y 1 gives coeef 0.5 and a distance of 0.5*1000 + 0.5*750 = 875.
            float coeef = y / maxY;
            if (coeef > 1) coeef = 1;
            fogColor = coeef * fogNoon + (1 - coeef) * fogDawn;
            fogDistance = coeef * fogDistanceNoon + (1 - coeef) * fogDistanceDawn;
        } else {
            float coeef = -y / maxY;
            if (coeef > 1) coeef = 1;
            fogColor = coeef * fogNight + (1 - coeef) * fogDawn;
            // For example, y -1 gives 0.5*100 + 0.5*750 = 425.
            fogDistance = coeef * fogDistanceNight + (1 - coeef) * fogDistanceDawn;
        }

        RenderSettings.fogColor = fogColor;
        RenderSettings.fogEndDistance = fogDistance;
    }

}
