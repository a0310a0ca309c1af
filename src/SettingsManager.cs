using UnityEngine;

public class SettingsManager : MonoBehaviour
{
	#region Public Functions

	void Start ()
    {
        // The stored values take effect in every scene that has the camera they apply to.
        SetMouseSensitivity(PlayerPrefs.GetFloat("AimSensitivity"), false);
        SetDrawDistance(PlayerPrefs.GetFloat("DrawDistance"), false);
    }

    /// <summary>
    /// The camera's turning speed, 0 to 1; the orbit camera exists only in the world.
    /// </summary>
    public void SetMouseSensitivity(float value, bool save)
    {
        if (save)
        {
            PlayerPrefs.SetFloat("AimSensitivity", value);
        }
        OrbitCamera orbit = Camera.main.GetComponent<OrbitCamera>();
        if (orbit != null)
        {
            orbit.SetSensitivity(value);
        }
    }

    /// <summary>
    /// The turning speed while aiming, 0 to 1; WeaponController reads it each time a gun is aimed.
    /// </summary>
    public void SetAimSensitivity(float value, bool save)
    {
        if (save)
        {
            PlayerPrefs.SetFloat("AimingSensitivity", value);
        }
    }

    /// <summary>
    /// How far the camera sees: 0 gives 100 and 1 gives 1000.
    /// </summary>
    public void SetDrawDistance(float value, bool save)
    {
        if (save)
        {
            PlayerPrefs.SetFloat("DrawDistance", value);
        }
        Camera.main.farClipPlane = Mathf.Lerp(100f, 1000f, value);
    }

    #endregion

}
