/*
 * Waits about two seconds after the scene starts, then loads the title screen. isLoading keeps
 * Update from asking for the load again on later frames.
 */
using UnityEngine;

public class PlayStoreSceneLoad : MonoBehaviour
{
    #region Private Variables

    float timeToLoad;
    bool isLoading;

    #endregion

    #region Private Functions

    void Start ()
    {
        timeToLoad = Time.time + 2.0f;
    }

    void Update ()
    {
        if (timeToLoad < Time.time && !isLoading)
        {
            isLoading = true;
            Application.LoadLevel("Titlescreen");
        }
    }

    #endregion

}
