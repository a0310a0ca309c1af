/*
 * Drives an outfit picker for a male or a female character, chosen by the PlayerPrefs string
 * CurrentGameGender; any other value makes every method here do nothing except the outfit seeding
 * in LoadClothing. Each slot (mask, shirt, pants) is a set of parallel arrays: the item objects,
 * their coin prices and, for masks, whether the mask hides the hair. The Switch methods step a
 * per-gender preview index and show that item. They mark it worn when it is free or owned, or else
 * show its buy panel with the price. BuyCharacterItem spends coins on the previewed item.
 * SaveCharacter stores the worn indices as a comma string per gender, and LoadClothing reads that
 * string back and re-applies it to the model.
 */
using UnityEngine;

public class CharacterCustomization : MonoBehaviour {
	
	//Male
	public GameObject MaleHairObject;
	
	public GameObject MaleTorsoObject;
	
	/// <summary>
	/// Entries may be null, in which case nothing is shown for that slot. A null entry must have
	/// price 0 in MaleMaskPrices, because a non-zero price makes SwitchMask read its name. These
	/// three arrays share indices and need at least the same length.
	/// </summary>
	public GameObject[] MaleMasks;
	public bool[] MaleMasksHideHair;
	public int[] MaleMaskPrices;
	
	/// <summary>
	/// A non-null shirt hides MaleTorsoObject while it is shown; a null entry brings the torso
	/// back.
	/// </summary>
	public GameObject[] MaleShirts;
	public int[] MaleShirtsPrices;
	
	public GameObject[] MalePants;
	public int[] MalePantsPrices;
	
	//Female
	public GameObject FemaleHairObject;
	
	public GameObject FemaleArmsObject;
	public GameObject FemaleLegsObject;
	
	/// <summary>
	/// Same rules as the male mask arrays: shared indices, and a null entry needs price 0.
	/// </summary>
	public GameObject[] FemaleMasks;
	public bool[] FemaleMasksHideHair;
	public int[] FemaleMaskPrices;
	
	/// <summary>
	/// A female shirt replaces FemaleArmsObject and a female pants item replaces FemaleLegsObject,
	/// the way male shirts replace the torso.
	/// </summary>
	public GameObject[] FemaleShirts;
	public int[] FemaleShirtsPrices;
	
	public GameObject[] FemalePants;
	public int[] FemalePantsPrices;
	
	/// <summary>
	/// Preview indices per gender and slot. They move with the Switch methods even onto items not
	/// yet owned, and BuyCharacterItem buys whichever item they point at.
	/// </summary>
	private int currentMaskSelectedMale = 0;
	private int currentShirtSelectedMale = 0;
	private int currentPantsSelectedMale = 0;
	
	private int currentMaskSelectedFemale = 0;
	private int currentShirtSelectedFemale = 0;
	private int currentPantsSelectedFemale = 0;
	
	/// <summary>
	/// The buy panels are shared by both genders. Each is shown with the price while an unowned
	/// priced item is previewed, and hidden once the item is free, owned or bought.
	/// </summary>
	public GameObject BuyMaskHolder;
	public GUIText BuyMaskText;
	
	public GameObject BuyShirtHolder;
	public GUIText BuyShirtText;
	
	public GameObject BuyPantsHolder;
	public GUIText BuyPantsText;
	
	//Save/Load Customization
	int CurrentMaskWorn = 0;
	/// <summary>
	/// With CurrentMaskWorn above, these hold the last free or owned index per slot. Unlike the
	/// preview indices they are shared by both genders, and SaveCharacter writes them under the key
	/// of the current gender.
	/// </summary>
	int CurrentShirtWorn = 0;
	int CurrentPantsWorn = 0;

	/// <summary>
	/// Buys the previewed item of the slot named by itemType ("mask", "pants" or "shirt") for the
	/// current gender. The price is compared with the GameCoins pref and, if affordable, deducted
	/// through CoinsManager on the Coins object. Ownership is then stored as the pref &lt;object
	/// name&gt;_Owned = 1, so items whose objects share a name share ownership. Example: with 50
	/// coins, a shirt priced 40 is bought and 40 is deducted; priced 60, the status warning shows
	/// and nothing changes.
	/// </summary>
	public void BuyCharacterItem(string itemType){
		if(PlayerPrefs.GetString("CurrentGameGender") == "male"){
			
			//Male
			int itemIndexToBuy = -1;
			int itemPriceToBuy = -1;
			string itemName = string.Empty;
			
			if(itemType == "mask"){
				itemIndexToBuy = currentMaskSelectedMale;
				itemPriceToBuy = MaleMaskPrices[itemIndexToBuy];
				itemName = MaleMasks[itemIndexToBuy].transform.name;
			}else if(itemType == "pants"){
				itemIndexToBuy = currentPantsSelectedMale;
				itemPriceToBuy = MalePantsPrices[itemIndexToBuy];
				itemName = MalePants[itemIndexToBuy].transform.name;
			}else if(itemType == "shirt"){
				itemIndexToBuy = currentShirtSelectedMale;
				itemPriceToBuy = MaleShirtsPrices[itemIndexToBuy];	
				itemName = MaleShirts[itemIndexToBuy].transform.name;
			}
			
			if(PlayerPrefs.GetInt("GameCoins") >= itemPriceToBuy){
				
				GameObject.Find("Coins").GetComponent<CoinsManager>().AddRemoveCoins(-itemPriceToBuy);
				
				// This flag is what later lets the Switch methods treat the item as wearable
				// without showing a buy panel.
				PlayerPrefs.SetInt(itemName + "_Owned",1);
				
				if(itemType == "mask"){
					BuyMaskHolder.SetActive(false);	
				}else if(itemType == "shirt"){
					BuyShirtHolder.SetActive(false);
				}else if(itemType == "pants"){
					BuyPantsHolder.SetActive(false);
				}
				
				// Marks the bought item as worn so that a following SaveCharacter stores it.
				if(itemType == "mask"){
					CurrentMaskWorn = itemIndexToBuy;
				}else if(itemType == "pants"){
					CurrentPantsWorn = itemIndexToBuy;
				}else if(itemType == "shirt"){
					CurrentShirtWorn = itemIndexToBuy;
				}
				
			}else{
				UIFunctions.DoStatusBarWarning("Not enough coins for this item.");
			}
		}else if(PlayerPrefs.GetString("CurrentGameGender") == "female"){
			
			//Female
			int itemIndexToBuy = -1;
			int itemPriceToBuy = -1;
			string itemName = string.Empty;
			
			// Same flow as the male branch, using the female arrays and preview indices but the
			// same buy panels and worn fields.
			if(itemType == "mask"){
				itemIndexToBuy = currentMaskSelectedFemale;
				itemPriceToBuy = FemaleMaskPrices[itemIndexToBuy];
				itemName = FemaleMasks[itemIndexToBuy].transform.name;
			}else if(itemType == "pants"){
				itemIndexToBuy = currentPantsSelectedFemale;
				itemPriceToBuy = FemalePantsPrices[itemIndexToBuy];
				itemName = FemalePants[itemIndexToBuy].transform.name;
			}else if(itemType == "shirt"){
				itemIndexToBuy = currentShirtSelectedFemale;
				itemPriceToBuy = FemaleShirtsPrices[itemIndexToBuy];	
				itemName = FemaleShirts[itemIndexToBuy].transform.name;
			}
			
			if(PlayerPrefs.GetInt("GameCoins") >= itemPriceToBuy){
				
				GameObject.Find("Coins").GetComponent<CoinsManager>().AddRemoveCoins(-itemPriceToBuy);
				
				PlayerPrefs.SetInt(itemName + "_Owned",1);
				
				if(itemType == "mask"){
					BuyMaskHolder.SetActive(false);	
				}else if(itemType == "shirt"){
					BuyShirtHolder.SetActive(false);
				}else if(itemType == "pants"){
					BuyPantsHolder.SetActive(false);
				}
				
				if(itemType == "mask"){
					CurrentMaskWorn = itemIndexToBuy;
				}else if(itemType == "pants"){
					CurrentPantsWorn = itemIndexToBuy;
				}else if(itemType == "shirt"){
					CurrentShirtWorn = itemIndexToBuy;
				}
				
			}else{
				UIFunctions.DoStatusBarWarning("Not enough coins for this item.");
			}
		}
	}
	
	/// <summary>
	/// Steps the mask preview one place: "right" adds 1 and any other string subtracts 1, wrapping
	/// at both ends. Example with 4 masks: from 3, right gives 4, which wraps to 0; from 0, left
	/// gives -1, which wraps to 3. The hair object then follows the HideHair flag at the new index.
	/// </summary>
	public void SwitchMask(string direction){
		if(PlayerPrefs.GetString("CurrentGameGender") == "male"){
			
			//Male
			int changeAmount = -1;
			
			if(direction == "right"){
				changeAmount = 1;	
			}
			
			currentMaskSelectedMale += changeAmount;
			if(currentMaskSelectedMale < 0){
				currentMaskSelectedMale = MaleMasks.Length -1;
			}else if(currentMaskSelectedMale >= MaleMasks.Length){
				currentMaskSelectedMale = 0;
			}
			
			// Hiding every mask before enabling one leaves exactly one active, or none for a null
			// slot.
			for(int i=0; i < MaleMasks.Length; i++){
				if(MaleMasks[i] != null){
					MaleMasks[i].SetActive(false);
				}
			}
			
			if(MaleMasks[currentMaskSelectedMale] != null){
				MaleMasks[currentMaskSelectedMale].SetActive(true);
			}
			
			if(MaleMasksHideHair[currentMaskSelectedMale] == true){
				MaleHairObject.SetActive(false);
			}else{
				MaleHairObject.SetActive(true);
			}
			
			int maskPrice = MaleMaskPrices[currentMaskSelectedMale];
			
			// The price is checked first, so a free slot's name is never read. The worn index only
			// moves onto free or owned masks, so previewing an unowned one and then saving keeps
			// the last wearable mask.
			if(maskPrice == 0 || PlayerPrefs.GetInt(MaleMasks[currentMaskSelectedMale].transform.name + "_Owned") == 1){
				CurrentMaskWorn = currentMaskSelectedMale;
				BuyMaskHolder.SetActive(false);
			}else{
				BuyMaskHolder.SetActive(true);
				BuyMaskText.text = maskPrice.ToString();	
			}
			
			
		}else if(PlayerPrefs.GetString("CurrentGameGender") == "female"){
			
			//Female
			int changeAmount = -1;
			
			if(direction == "right"){
				changeAmount = 1;	
			}
			
			// Same stepping and wrap rule as the male branch, applied to the female preview index
			// and arrays.
			currentMaskSelectedFemale += changeAmount;
			if(currentMaskSelectedFemale < 0){
				currentMaskSelectedFemale = FemaleMasks.Length -1;
			}else if(currentMaskSelectedFemale >= FemaleMasks.Length){
				currentMaskSelectedFemale = 0;
			}
			
			for(int i=0; i < FemaleMasks.Length; i++){
				if(FemaleMasks[i] != null){
					FemaleMasks[i].SetActive(false);
				}
			}
			
			if(FemaleMasks[currentMaskSelectedFemale] != null){
				FemaleMasks[currentMaskSelectedFemale].SetActive(true);
			}
			
			if(FemaleMasksHideHair[currentMaskSelectedFemale] == true){
				FemaleHairObject.SetActive(false);
			}else{
				FemaleHairObject.SetActive(true);
			}
			
			int maskPrice = FemaleMaskPrices[currentMaskSelectedFemale];
			
			if(maskPrice == 0 || PlayerPrefs.GetInt(FemaleMasks[currentMaskSelectedFemale].transform.name + "_Owned") == 1){
				CurrentMaskWorn = currentMaskSelectedFemale;
				BuyMaskHolder.SetActive(false);
			}else{
				BuyMaskHolder.SetActive(true);
				BuyMaskText.text = maskPrice.ToString();	
			}
			
		}
	}
	
	/// <summary>
	/// Same stepping and wrap rule as SwitchMask, for shirts. A non-null shirt replaces the bare
	/// torso (male) or arms (female) object, and a null one brings that object back.
	/// </summary>
	public void SwitchShirt(string direction){
		if(PlayerPrefs.GetString("CurrentGameGender") == "male"){
			
			//Male
			int changeAmount = -1;
			
			if(direction == "right"){
				changeAmount = 1;	
			}
			
			currentShirtSelectedMale += changeAmount;
			if(currentShirtSelectedMale < 0){
				currentShirtSelectedMale = MaleShirts.Length -1;
			}else if(currentShirtSelectedMale >= MaleShirts.Length){
				currentShirtSelectedMale = 0;
			}
			
			for(int i=0; i < MaleShirts.Length; i++){
				if(MaleShirts[i] != null){
					MaleShirts[i].SetActive(false);
				}
			}
			
			if(MaleShirts[currentShirtSelectedMale] != null){
				MaleTorsoObject.SetActive(false);
				MaleShirts[currentShirtSelectedMale].SetActive(true);
			}else{
				MaleTorsoObject.SetActive(true);
			}
			
			int shirtPrice = MaleShirtsPrices[currentShirtSelectedMale];
			
			// As with masks, an unowned priced shirt shows the buy panel and leaves
			// CurrentShirtWorn at its previous value.
			if(shirtPrice == 0 || PlayerPrefs.GetInt(MaleShirts[currentShirtSelectedMale].transform.name + "_Owned") == 1){
				CurrentShirtWorn = currentShirtSelectedMale;
				BuyShirtHolder.SetActive(false);
			}else{
				BuyShirtHolder.SetActive(true);
				BuyShirtText.text = shirtPrice.ToString();	
			}
			
			
		}else if(PlayerPrefs.GetString("CurrentGameGender") == "female"){
			
			//Female
			int changeAmount = -1;
			
			if(direction == "right"){
				changeAmount = 1;	
			}
			
			currentShirtSelectedFemale += changeAmount;
			if(currentShirtSelectedFemale < 0){
				currentShirtSelectedFemale = FemaleShirts.Length -1;
			}else if(currentShirtSelectedFemale >= FemaleShirts.Length){
				currentShirtSelectedFemale = 0;
			}
			
			for(int i=0; i < FemaleShirts.Length; i++){
				if(FemaleShirts[i] != null){
					FemaleShirts[i].SetActive(false);
				}
			}
			
			if(FemaleShirts[currentShirtSelectedFemale] != null){
				FemaleArmsObject.SetActive(false);
				FemaleShirts[currentShirtSelectedFemale].SetActive(true);
			}else{
				FemaleArmsObject.SetActive(true);
			}
			
			int maskPrice = FemaleShirtsPrices[currentShirtSelectedFemale];
			
			if(maskPrice == 0 || PlayerPrefs.GetInt(FemaleShirts[currentShirtSelectedFemale].transform.name + "_Owned") == 1){
				CurrentShirtWorn = currentShirtSelectedFemale;
				BuyShirtHolder.SetActive(false);
			}else{
				BuyShirtHolder.SetActive(true);
				BuyShirtText.text = maskPrice.ToString();	
			}
			
		}
	}
	
	/// <summary>
	/// Same stepping rule for pants. The male branch only toggles the pants objects, while the
	/// female branch also swaps FemaleLegsObject the way shirts swap the torso or arms.
	/// </summary>
	public void SwitchPants(string direction){
		if(PlayerPrefs.GetString("CurrentGameGender") == "male"){
			
			//Male
			int changeAmount = -1;
			
			if(direction == "right"){
				changeAmount = 1;	
			}
			
			currentPantsSelectedMale += changeAmount;
			if(currentPantsSelectedMale < 0){
				currentPantsSelectedMale = MalePants.Length -1;
			}else if(currentPantsSelectedMale >= MalePants.Length){
				currentPantsSelectedMale = 0;
			}
			
			for(int i=0; i < MalePants.Length; i++){
				if(MalePants[i] != null){
					MalePants[i].SetActive(false);
				}
			}
			
			if(MalePants[currentPantsSelectedMale] != null){
				MalePants[currentPantsSelectedMale].SetActive(true);
			}
			
			int pantsPrice = MalePantsPrices[currentPantsSelectedMale];
			
			// An unowned priced pair shows the buy panel and leaves CurrentPantsWorn unchanged.
			if(pantsPrice == 0 || PlayerPrefs.GetInt(MalePants[currentPantsSelectedMale].transform.name + "_Owned") == 1){
				CurrentPantsWorn = currentPantsSelectedMale;
				BuyPantsHolder.SetActive(false);
			}else{
				BuyPantsHolder.SetActive(true);
				BuyPantsText.text = pantsPrice.ToString();	
			}
			
			
		}else if(PlayerPrefs.GetString("CurrentGameGender") == "female"){
			
			//Female
			int changeAmount = -1;
			
			if(direction == "right"){
				changeAmount = 1;	
			}
			
			currentPantsSelectedFemale += changeAmount;
			if(currentPantsSelectedFemale < 0){
				currentPantsSelectedFemale = FemalePants.Length -1;
			}else if(currentPantsSelectedFemale >= FemalePants.Length){
				currentPantsSelectedFemale = 0;
			}
			
			for(int i=0; i < FemalePants.Length; i++){
				if(FemalePants[i] != null){
					FemalePants[i].SetActive(false);
				}
			}
			
			if(FemalePants[currentPantsSelectedFemale] != null){
				FemaleLegsObject.SetActive(false);
				FemalePants[currentPantsSelectedFemale].SetActive(true);
			}else{
				FemaleLegsObject.SetActive(true);
			}
			
			int pantsPrice = FemalePantsPrices[currentPantsSelectedFemale];
			
			if(pantsPrice == 0 || PlayerPrefs.GetInt(FemalePants[currentPantsSelectedFemale].transform.name + "_Owned") == 1){
				CurrentPantsWorn = currentPantsSelectedFemale;
				BuyPantsHolder.SetActive(false);
			}else{
				BuyPantsHolder.SetActive(true);
				BuyPantsText.text = pantsPrice.ToString();	
			}
			
		}
	}
	
	/// <summary>
	/// Writes the worn indices as "mask,shirt,pants", for example "2,0,1", to MaleOutfit or
	/// FemaleOutfit. It then calls LoadClothing, which re-applies that string and so replaces any
	/// unowned item still being previewed with the saved one.
	/// </summary>
	public void SaveCharacter(){
		if(PlayerPrefs.GetString("CurrentGameGender") == "male"){
			string strSave = CurrentMaskWorn.ToString() + "," + CurrentShirtWorn.ToString() + "," + CurrentPantsWorn.ToString();
			PlayerPrefs.SetString("MaleOutfit",strSave);
		}else if(PlayerPrefs.GetString("CurrentGameGender") == "female"){
			string strSave = CurrentMaskWorn.ToString() + "," + CurrentShirtWorn.ToString() + "," + CurrentPantsWorn.ToString();
			PlayerPrefs.SetString("FemaleOutfit",strSave);
		}
		
		LoadClothing();
	}
	
	/// <summary>
	/// Seeds both outfit keys with "0,0,0" when they are empty, then hides every item of the
	/// current gender and shows the saved ones. The string must hold three comma-separated integers
	/// within the array bounds: int.Parse throws on anything else, and an index past an array's end
	/// throws when it is used. The worn fields are also set, so saving right after loading writes
	/// the same values back. The preview indices are not touched.
	/// </summary>
	public void LoadClothing(){
		if(PlayerPrefs.GetString("FemaleOutfit") == string.Empty){
			PlayerPrefs.SetString("FemaleOutfit","0,0,0");
		}
		
		if(PlayerPrefs.GetString("MaleOutfit") == string.Empty){
			PlayerPrefs.SetString("MaleOutfit","0,0,0");
		}
		
		
		if(PlayerPrefs.GetString("CurrentGameGender") == "male"){
			
			//Disable All
			for(int i=0; i < MaleMasks.Length; i++){
				if(MaleMasks[i] != null){
					MaleMasks[i].SetActive(false);
				}
			}
			
			for(int i=0; i < MaleShirts.Length; i++){
				if(MaleShirts[i] != null){
					MaleShirts[i].SetActive(false);
				}
			}
			
			for(int i=0; i < MalePants.Length; i++){
				if(MalePants[i] != null){
					MalePants[i].SetActive(false);
				}
			}
			
			//Get playerprefs, parse
			string outfitString = PlayerPrefs.GetString("MaleOutfit");
			// ","[0] is the char ',', so "2,0,1" splits into "2", "0" and "1".
			string[] parsedString = outfitString.Split(","[0]);
			
			int maskID = int.Parse(parsedString[0]);
			int shirtID = int.Parse(parsedString[1]);
			int pantsID = int.Parse(parsedString[2]);
			CurrentMaskWorn = maskID;
			CurrentShirtWorn = shirtID;
			CurrentPantsWorn = pantsID;
			
			//Enable items in array
			if(MaleMasks[maskID] != null){
				MaleMasks[maskID].SetActive(true);
			}
			
			// Hair follows the HideHair flag of the worn mask, as in SwitchMask.
			if(MaleMasksHideHair[maskID]== true){
				MaleHairObject.SetActive(false);
			}else{
				MaleHairObject.SetActive(true);
			}
			
			if(MaleShirts[shirtID] != null){
				MaleTorsoObject.SetActive(false);
				MaleShirts[shirtID].SetActive(true);
			}else{
				MaleTorsoObject.SetActive(true);
			}
			
			if(MalePants[pantsID] != null){
				MalePants[pantsID].SetActive(true);
			}
			
		}else if(PlayerPrefs.GetString("CurrentGameGender") == "female"){
			
			//Disable All
			for(int i=0; i < FemaleMasks.Length; i++){
				if(FemaleMasks[i] != null){
					FemaleMasks[i].SetActive(false);
				}
			}
			
			for(int i=0; i < FemaleShirts.Length; i++){
				if(FemaleShirts[i] != null){
					FemaleShirts[i].SetActive(false);
				}
			}
			
			for(int i=0; i < FemalePants.Length; i++){
				if(FemalePants[i] != null){
					FemalePants[i].SetActive(false);
				}
			}
			
			//Get playerprefs, parse
			string outfitString = PlayerPrefs.GetString("FemaleOutfit");
			string[] parsedString = outfitString.Split(","[0]);
			
			int maskID = int.Parse(parsedString[0]);
			int shirtID = int.Parse(parsedString[1]);
			int pantsID = int.Parse(parsedString[2]);
			CurrentMaskWorn = maskID;
			CurrentShirtWorn = shirtID;
			CurrentPantsWorn = pantsID;
			
			//Enable items in array
			if(FemaleMasks[maskID] != null){
				FemaleMasks[maskID].SetActive(true);
			}
			
			if(FemaleMasksHideHair[maskID]== true){
				FemaleHairObject.SetActive(false);
			}else{
				FemaleHairObject.SetActive(true);
			}
			
			if(FemaleShirts[shirtID] != null){
				FemaleArmsObject.SetActive(false);
				FemaleShirts[shirtID].SetActive(true);
			}else{
				FemaleArmsObject.SetActive(true);
			}
			
			// Unlike the male branch, female pants also swap FemaleLegsObject.
			if(FemalePants[pantsID] != null){
				FemaleLegsObject.SetActive(false);
				FemalePants[pantsID].SetActive(true);
			}else{
				FemaleLegsObject.SetActive(true);
			}

		}
	}
}
