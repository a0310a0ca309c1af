/*
 * Shows and stores a Low, Medium or High graphics choice with three checkboxes. ChangeSetting
 * records the choice, ticks the matching box and saves it through ClientMemory. Start only ticks
 * the box for the stored value and does not set currentSetting. The flag set in ChangeSetting is
 * cleared in the next LateUpdate with no other effect.
 */
using UnityEngine;

public class GraphicsQuality : MonoBehaviour
{
	#region Public Variables

    public GameObject[] Checkboxes;
	public string currentSetting = "";

	#endregion

	#region Private Variables

	bool isDueSettingChange= false;

	#endregion

	#region Public Functions

	void Start ()
    {
        DoCheckboxes(ClientMemory.GetString("GraphicsSetting")); 
    }

    public void ChangeSetting(string setting)
    {
        currentSetting = setting;
        DoCheckboxes(currentSetting);
        isDueSettingChange = true;
    }

    void LateUpdate()
    {
        if (!isDueSettingChange)
        {
            return;
        }
        isDueSettingChange = false;
    }

    #endregion

    #region Private Functions

    /// <summary>
    /// Checkboxes needs at least three entries, in Low, Medium, High order. Any other string
    /// unticks all boxes and stores nothing.
    /// </summary>
    private void DoCheckboxes(string currentSetting)
    {
        for (int i = 0; i < Checkboxes.Length; ++i)
        {
            Checkboxes[i].transform.Find("Tick").GetComponent<GUITexture>().enabled = false;
        }

        if (currentSetting == "Low")
        {
			ClientMemory.Set("GraphicsSetting", "Low");
            Checkboxes[0].transform.Find("Tick").GetComponent<GUITexture>().enabled = true;
        }
        else if (currentSetting == "Medium")
        {
			ClientMemory.Set("GraphicsSetting", "Medium");
            Checkboxes[1].transform.Find("Tick").GetComponent<GUITexture>().enabled = true;
        }
        else if (currentSetting == "High")
        {
			ClientMemory.Set("GraphicsSetting", "High");
            Checkboxes[2].transform.Find("Tick").GetComponent<GUITexture>().enabled = true;
        }
    }

    #endregion

}
