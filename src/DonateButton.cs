/*
 * Shows one donation product's price in a text label and starts its purchase on press:
 * donateProductName picks the Purchaser price field in Start and is passed to BuyDonation in
 * Action.
 */
using UnityEngine;

public class DonateButton : MonoBehaviour {
	
	public string donateProductName;

    void Start()
    {
		string priceStr = "";
		if(donateProductName == "donate1")
		{
			priceStr = GameObject.Find("PURCHASES").GetComponent<Purchaser>().donate1Price;
		}
		else if(donateProductName == "donate2")
		{
			priceStr = GameObject.Find("PURCHASES").GetComponent<Purchaser>().donate2Price;
		}
		else if(donateProductName == "donate3")
		{
			priceStr = GameObject.Find("PURCHASES").GetComponent<Purchaser>().donate3Price;
		}
		else if(donateProductName == "donate4")
		{
			priceStr = GameObject.Find("PURCHASES").GetComponent<Purchaser>().donate4Price;
		}
    		// Prices are read before GetPrices runs, so this label gets the fields' earlier
    		// values, and any unmatched name leaves it empty.
    		GameObject.Find("PURCHASES").GetComponent<Purchaser>().GetPrices();

        GameObject.Find(donateProductName + "Text").GetComponent<GUIText>().text = priceStr;
    }

    void ButtonAction()
    {
        Action();
    }

    public void Action()
    {
        GameObject.Find("PURCHASES").GetComponent<Purchaser>().BuyDonation(donateProductName);
    }
}
