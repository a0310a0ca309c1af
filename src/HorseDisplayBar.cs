/*
 * Displays a percentage as text and as a bar's x scale. ShowDisplayTemp shows it for ten seconds,
 * after which FixedUpdate hides it. ShowDisplay and HideDisplay clear that timer, and a value of
 * -1 means no hide is pending.
 */
using UnityEngine;

public class HorseDisplayBar : MonoBehaviour 
{
    public GameObject HealthBarParent;
    public GameObject PivotBarObject;
    public GameObject TextObject;
    private float healthbarFullSize = 0.0491675f;
    private float timeToHideDisplay = -1f;

    public void UpdateDisplay(int value)
    {
        TextObject.GetComponent<GUIText>().text = value.ToString() + "%";
        // value is a percentage from 0 to 100: 40 gives 0.4 and an x scale of about 0.0197. The y
        // and z scales stay unchanged.
        float progressAmount = value / 100f;
        PivotBarObject.transform.localScale = new Vector3(progressAmount * healthbarFullSize, PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);
    }

    public void ShowDisplayTemp(int value)
    {
        timeToHideDisplay = Time.time + 10f;
        HealthBarParent.SetActive(true);
        UpdateDisplay(value);
    }

    public void ShowDisplay(int value)
    {
        timeToHideDisplay = -1f;
        HealthBarParent.SetActive(true);
        UpdateDisplay(value);
    }

    public void HideDisplay()
    {
        timeToHideDisplay = -1f;
        HealthBarParent.SetActive(false);
    }

    private void FixedUpdate()
    {
        if (timeToHideDisplay != -1f && timeToHideDisplay < Time.time)
        {
            HideDisplay();
        }
    }
}
