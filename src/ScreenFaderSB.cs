/*
 * Fades a full-screen image's alpha up or down over several frames. FadeIn or FadeOut sets its own
 * flag, and Update keeps calling it each frame until alpha reaches 1 or 0. Starting one direction
 * clears the other direction's flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenFaderSB : MonoBehaviour
{
    public static ScreenFaderSB SF_Instance;

    private bool IsFadeIn;
    private bool IsFadeOut;

    public Image FaderImage;

    private float speed = 1f;

    void Start()
    {
        SF_Instance = this;
    }

    void Update()
    {
        if (IsFadeIn == true)
        {
            FadeIn();
        }

        if (IsFadeOut == true)
        {
            FadeOut();
        }
    }

    public void FadeIn()										//Fade in system
    {
        IsFadeIn = true;
        IsFadeOut = false;
        // Each frame adds 0.01 plus speed times frame time; at 60 frames per second that is about
        // 0.027, so a fade from 0 reaches 1 in roughly 38 frames.
        FaderImage.color = new Color(FaderImage.color.r,
                                   FaderImage.color.g,
                                   FaderImage.color.b,
                           FaderImage.color.a + 0.01f + speed * Time.deltaTime);
        if (FaderImage.color.a >= 1f)
        {
            IsFadeIn = false;
        }
    }

    public void FadeOut()									//Fade out system
    {
        IsFadeOut = true;
        IsFadeIn = false;
        FaderImage.color = new Color(FaderImage.color.r,
                                   FaderImage.color.g,
                                   FaderImage.color.b,
                           FaderImage.color.a - 0.01f - speed * Time.deltaTime);
        if (FaderImage.color.a <= 0f)
        {
            IsFadeOut = false;
        }
    }
}
