/*
 * Starts a rewarded ad on press, first storing IsDoubleCoins as 1 in PlayerPrefs if set, then
 * hides its own object.
 */
using UnityEngine;

public class WatchAdCoinReward : MonoBehaviour {

    public bool isDoubleCoins = false;

	void Start ()
	{
	
	}

	void ButtonAction ()
	{
		Action();
	}
	
	public void Action()
	{
        if (isDoubleCoins)
        {
            PlayerPrefs.SetInt("IsDoubleCoins", 1);
        }

        GameObject.Find("ADS").GetComponent<RewardAds>().ShowRewardAd();

        this.gameObject.SetActive(false);
	}
}
