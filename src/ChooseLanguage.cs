/*
 * Language flag button: the number after the first space in this object's name is sent to
 * LanguagePanel as the flag index.
 */
using UnityEngine;

public class ChooseLanguage : MonoBehaviour
{

    #region Private Functions

    void ButtonAction ()
    {
        Action ();
    }

    void Action ()
    {
        string[] names = transform.name.Split(new char[] { ' ' });
        GameObject.FindWithTag("LanguagePanel").GetComponent<LanguagePanel>().ChoseLanguage(int.Parse(names[1]));
    }

    #endregion
}
