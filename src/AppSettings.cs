/*
 * Copies inspector-set app values into PlayerPrefs at Awake so other scripts can read them by key,
 * such as the IsTestMode flag the ad scripts check before showing anything. Before that it can
 * wipe all saved prefs, drops any live Photon connection and turns off automatic scene sync. It
 * then writes the version label. In Start, a pending ShowUnityAd flag is cleared and a video ad is
 * shown through the RewardAds component on the ADS object.
 */
using UnityEngine;

public class AppSettings : MonoBehaviour
{
    public string GameName;
    public string IsFreeGame;
    public string GameVersion;
    public string AdsString;
    public string BundleNumber;
    public string IsAdmin;
    public string AppPublicKey;
    
    [Header("DEBUG")]
    [Tooltip("Hide ads during test mode")]
    public int IsTestMode = 0;

    public bool ShouldResetPlayerPrefs;

    void Awake() {
        // The wipe comes before the writes below so the settings survive it, but it also clears
        // saved flags such as RemovedAds and ShowUnityAd.
        if (this.ShouldResetPlayerPrefs) {
            PlayerPrefs.DeleteAll();
        }

        //Check if connected already
        if (PhotonNetwork.connected) {
            PhotonNetwork.Disconnect();
        }
        //Scene sync
        PhotonNetwork.automaticallySyncScene = false;

        //Game settings
        PlayerPrefs.SetString("AppGameName", this.GameName);
        PlayerPrefs.SetString("AppIsFree", "0");
        PlayerPrefs.SetString("AppGameVersion", this.GameVersion);
        PlayerPrefs.SetString("AppAdsString", this.AdsString);
        PlayerPrefs.SetString("AppBundleNumber", this.BundleNumber);
        PlayerPrefs.SetString("AppIsAdmin", this.IsAdmin);
        PlayerPrefs.SetString("AppPublicKey", this.AppPublicKey);
        PlayerPrefs.SetInt("IsTestMode", this.IsTestMode);

        //Version Text
        GUIText verText = GameObject.Find("VersionText").GetComponent<GUIText>();
        // For example, a GameVersion of "1.2" shows as "v1.2 Alpha".
        verText.text = "v" + this.GameVersion + " Alpha";
    }

    void Start() {
        // GetInt returns 0 when the key was never set. The flag is reset before the ad call, so
        // one set flag gives one ad.
        if (PlayerPrefs.GetInt("ShowUnityAd") == 1) {
            PlayerPrefs.SetInt("ShowUnityAd", 0);
            GameObject.Find("ADS").GetComponent<RewardAds>().ShowAd();
        }
    }
}
