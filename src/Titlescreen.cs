/*
 * On awake, parses the game version from the _AppSettings object, creates the MEMORY and ADS
 * objects when no object by those names exists, fills in missing preferences and stores the
 * version as LastGameVersionRun.
 */
using UnityEngine;


public class Titlescreen : MonoBehaviour
{

    private float ThisGameVersion;

    public GameObject MemoryObject;
    public GameObject AdsObject;
    void Awake()
    {

        // If parsing fails, ThisGameVersion is left at 0, and that 0 is what gets stored at the
        // end.
        float.TryParse(GameObject.Find("_AppSettings").GetComponent<AppSettings>().GameVersion, out ThisGameVersion);


        //Instantiate In & verify the Default Settings
        if (GameObject.Find("MEMORY") == null)
        {
            Instantiate(MemoryObject, Vector3.zero, Quaternion.identity);
        }

        if (GameObject.Find("ADS") == null)
        {
            GameObject ads = Instantiate(AdsObject, Vector3.zero, Quaternion.identity);
            // Renaming the clone to ADS lets the Find check above match on later loads, so no
            // second copy is made.
            ads.transform.name = "ADS";
        }

        if (PlayerPrefs.GetString("ParticleSetting") == string.Empty)
        {
            PlayerPrefs.SetString("ParticleSetting", "On");
        }

        // Unset keys read as 0, so ad removal grants PurchasedGreen at most once.
        if (PlayerPrefs.GetInt("RemovedAds") == 1 && PlayerPrefs.GetInt("PurchasedGreen") == 0)
        {
            PlayerPrefs.SetInt("PurchasedGreen", 1);
        }
        
        // An unset TIX5 reads as 0, so these defaults are written once; setting it to 1 keeps the
        // player's later changes.
        if (PlayerPrefs.GetFloat("TIX5") == 0)
        {
            PlayerPrefs.SetFloat("TIX5", 1);
            PlayerPrefs.SetFloat("DrawDistance", .8f);
            PlayerPrefs.SetFloat("AimingSensitivity", .3f);
            PlayerPrefs.SetString("GrassDensity", "None");
            PlayerPrefs.SetString("GraphicsSetting", "Low");
            PlayerPrefs.SetFloat("AmbienceVolume", .3f);
            PlayerPrefs.SetFloat("SecondaryAmbienceVolume", .1f);
            PlayerPrefs.SetFloat("SFXVolume", .02f);
            PlayerPrefs.SetFloat("AimSensitivity", .2f);
            PlayerPrefs.SetString("FogSetting", "Off");
            PlayerPrefs.SetString("WaterSetting", "Low");
        }

       PlayerPrefs.SetFloat("LastGameVersionRun",ThisGameVersion);
    }

}
