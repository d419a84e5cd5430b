/*
 * Loads a StartApp ad at start and, on Escape release, quits unless the StartApp wrapper handles
 * the back press.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
    void Start()
    {
        StartApp.StartAppWrapper.loadAd();
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
                exit();
        }
    }

    private void exit()
    {
        Application.Quit();
    }
}
