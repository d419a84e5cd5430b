/*
 * Shows a splash image that fades in over 1.5 s, holds until 4.5 s, fades out over 2.5 s, then
 * loads the Menu scene 8 s after start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Splash : MonoBehaviour
{
    public Image splashImage;
    public string Menu;

    private IEnumerator Start()
    {
        // Starts fully transparent so the first fade has something to rise from.
        splashImage.canvasRenderer.SetAlpha(0.0f);
        FadeIn();
        yield return new WaitForSeconds(4.5f);
        FadeOut();
        yield return new WaitForSeconds(3.5f);
        SceneManager.LoadScene(Menu);
    }
    void FadeIn()
    {
        splashImage.CrossFadeAlpha(1.0f, 1.5f, false);
    }

    void FadeOut()
    {
        splashImage.CrossFadeAlpha(0.0f, 2.5f, false);
    }
}
