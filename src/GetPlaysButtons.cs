/*
 * Handles the yes and no buttons on the plays panel: both destroy the PlaysPanel-tagged object,
 * and "yes" first opens the shop window.
 */
using UnityEngine;

public class GetPlaysButtons : MonoBehaviour
{

    void ButtonAction()
    {
        // Go to Shop panel

        Action();
    }

    void Action()
    {
        // The branch is picked by this object's name, and any other name does nothing.
        if (transform.name == "yes")
        {
            GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Shop", string.Empty);

            Destroy(GameObject.FindWithTag("PlaysPanel").gameObject);
        }

        else if (transform.name == "no")
        {
            Destroy(GameObject.FindWithTag("PlaysPanel").gameObject);
        }
    }
}
