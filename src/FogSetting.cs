/*
 * Keeps scene fog in step with a stored On/Off choice and its two checkboxes. Start and
 * ChangeSetting update the ticks and the stored value right away. The RenderSettings.fog change
 * waits for the next LateUpdate, which the isDueSettingChange flag triggers once.
 */
using UnityEngine;

public class FogSetting : MonoBehaviour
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
        ChangeSetting(ClientMemory.GetString("FogSetting")); 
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

        // Any value other than "On", including an empty or unknown stored value, turns fog off.
        if (currentSetting == "On")
        {
            RenderSettings.fog = true;
        }
        else
        {
            RenderSettings.fog = false;
        }
    }

    #endregion

    #region Private Functions

    /// <summary>
    /// All ticks are cleared first, so an unknown value leaves every box unticked and stores
    /// nothing. Checkboxes[0] must be the Off box and [1] the On box.
    /// </summary>
    private void DoCheckboxes(string currentSetting)
    {
        for (int i = 0; i < Checkboxes.Length; ++i)
        {
            Checkboxes[i].transform.Find("Tick").GetComponent<GUITexture>().enabled = false;
        }

        if (currentSetting == "Off")
        {
            ClientMemory.Set("FogSetting", "Off");
            Checkboxes[0].transform.Find("Tick").GetComponent<GUITexture>().enabled = true;
        }
        else if (currentSetting == "On")
        {
            ClientMemory.Set("FogSetting", "On");
            Checkboxes[1].transform.Find("Tick").GetComponent<GUITexture>().enabled = true;
        }
    }

    #endregion

}
