/*
 * Tints the attached Light by this object's height, blending from the dawn color at y 0 toward
 * noon above and night below, reaching either end at a height of 3.
 */
using UnityEngine;

public partial class ChangeLightColor : MonoBehaviour {
    public Color colorNoon, colorDawn, colorNight;
    private Light light;
    public ChangeLightColor() {
        colorNoon = new Color(1f, 1f, 1f);
        colorDawn = new Color(0.6f, 0.56f, 0.34f);
        colorNight = new Color(0f, 0f, 0f);
    }

    void Start() {
        // Start must run before Update, which reads this reference every frame.
        light = GetComponent<Light>();

    }

    void Update() {
        Color color;
        float maxY = 3f;

        float y = transform.position.y;

        if (y >= 0) {
            float coeef = y / maxY;
            if (coeef > 1) coeef = 1;
            color = coeef * colorNoon + (1 - coeef) * colorDawn;
        } else {
            // For example, y -1.5 gives coeef 0.5, halfway between the dawn color and black.
            float coeef = -y / maxY;
            if (coeef > 1) coeef = 1;
            color = coeef * colorNight + (1 - coeef) * colorDawn;
        }

        light.color = color;
    }
}
