/*
 * Loading screen that removes itself once the ad-load callback fires or a real-time delay runs
 * out, and on removal switches on the startObjects waiting behind it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CanvasLoadingScript : MonoBehaviour
{

    private bool loadFlag;
    private bool cloudFlag;
    public float delayBeforeGoingToMenu;
    public GameObject[] startObjects;

    /// <summary>
    /// The ok argument is never read, so a failed load also ends the screen.
    /// </summary>
    private void OnLoad(bool ok)
    {
        loadFlag = true;
        Destroy(gameObject);
    }

    private void OnCloudLoad()
    {
        cloudFlag = true;
    }

    void Awake()
    {
        GBNHZinit.AddOnLoadListener(OnLoad);
    }

    void Start()
    {
        StartCoroutine(ShowScreen());
    }

    IEnumerator ShowScreen()
    {
        float startTime = Time.realtimeSinceStartup;
        float time = 0f;
        yield return null;

        if (!loadFlag)
        {
            while (time < delayBeforeGoingToMenu)
            {
                yield return null;
                // Measured with realtimeSinceStartup, so a zero timeScale does not stall the
                // timeout.
                time = Time.realtimeSinceStartup - startTime;

                if (loadFlag && cloudFlag)
                {
                    // Can leave the loading screen now that the ad is loaded.
                    break;
                }
            }
        }

        Destroy(gameObject);
    }

    /// <summary>
    /// Both exit paths end here, so the startObjects are switched on once, whichever path removed
    /// the screen.
    /// </summary>
    void OnDestroy()
    {
        GBNHZinit.RemoveOnLoadListener(OnLoad);

        foreach (var o in startObjects)
        {
            o.SetActive(true);
        }
    }
}
