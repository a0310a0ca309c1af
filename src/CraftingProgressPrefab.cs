/*
 * Shows the job stored in ClientMemory by the crafting panel and lets the player take the result.
 * Start or Restart parse the stored item and mark it finished if its finish time has passed.
 * Update then recomputes the time left each frame and calls FinishedCrafting once under one second
 * remains. FinishedCrafting stores the item under CurrentCraftingItemFinished, sets
 * CraftingFinishTime to -1 and shows the take button. TakeCraftedItemsToInventory adds the item,
 * zeroes the crafting keys and tells the craft panel and the GameCrafting widget to stop, with the
 * finishedCrafting flag switching between the countdown and take views.
 */
using UnityEngine;

public class CraftingProgressPrefab : MonoBehaviour {
	
	/// <summary>
	/// Parsed from CurrentCraftingItem, and only the first parsed item is used;
	/// TakeCraftedItemsToInventory scales its ItemAmount in place before adding it.
	/// </summary>
	private Inventory_Item currentCraftingItem;
	public GameObject ItemAmountCrafting;
	public GameObject ItemTextureCrafting;
	public GameObject ItemTextureWornIcon;
	public GameObject ItemNameCrafting;
	public GameObject ItemDescriptionCrafting;
	public GameObject ItemTimeLeftTextObject;
	public GameObject HealthBarParent;
	public GameObject PivotBarObject;
	public GameObject TakeButtonObject;
	public Texture2D helmetIconTexture;
	public Texture2D neckIconTexture;
	public Texture2D chestIconTexture;
	public Texture2D legsIconTexture;
	public Texture2D footIconTexture;
	public Texture2D swordIconTexture;
	public Texture2D shieldIconTexture;
	public Texture2D transparentTexture;
	/// <summary>
	/// Set by FinishedCrafting and cleared only after a successful take; while true, Update does
	/// nothing and UpdateDisplay shows the take button instead of the bar.
	/// </summary>
	private bool finishedCrafting;
	/// <summary>
	/// X scale of PivotBarObject when all of the time remains; the drawn width is this times the
	/// fraction of CraftingTotalTime still left.
	/// </summary>
	private float healthbarFullSize = 0.0491675f;
	
	private void Start () {
		// Set current items
		currentCraftingItem = InventoryItemFunctions.ParseInventoryItemsFromString(ClientMemory.GetString("CurrentCraftingItem"))[0];
		// A stored -1 (already finished) is also below any current timestamp, so a job marked
		// finished earlier goes through FinishedCrafting here as well, which writes the same keys
		// again.
		if (ClientMemory.GetInt("CraftingFinishTime") < TimeFunctions.GetUnixTimestamp()) {
			FinishedCrafting();
		}
		UpdateDisplay();
	}
	
	/// <summary>
	/// Repeats Start's steps for outside callers; it does not clear finishedCrafting, so an
	/// instance that already finished keeps the take view.
	/// </summary>
	public void Restart() {
		// Set current items
		currentCraftingItem = InventoryItemFunctions.ParseInventoryItemsFromString(ClientMemory.GetString("CurrentCraftingItem"))[0];
		if (ClientMemory.GetInt("CraftingFinishTime") < TimeFunctions.GetUnixTimestamp()) {
			FinishedCrafting();
		}
		UpdateDisplay();
	}
	
	/// <summary>
	/// Guarded by finishedCrafting so the memory writes and inventory refresh happen once per job,
	/// even though both Start and Update can reach it. The -1 written to CraftingFinishTime is the
	/// value GameCraftingWidget.Start reads as finished.
	/// </summary>
	private void FinishedCrafting () {
		if (!finishedCrafting) {
			ClientMemory.Set("CurrentCraftingItemFinished", InventoryItemFunctions.GetThisInventoryItemString(currentCraftingItem));
			ClientMemory.Set("CraftingFinishTime", -1);
			HealthBarParent.SetActive(false);
			ActivateTakeButton();
			finishedCrafting = true;
			UIFunctions.RefreshInventoryPanelItems();
		}
	}
	
	public void TakeCraftedItemsToInventory () {
		// Room is checked before the amount is touched, so a full inventory only shows the status
		// bar warning.
		if (InventoryItemFunctions.CheckIfInventoryItemCanBeAddedToPlayerInventory(currentCraftingItem)) {
			// Take into account craft multiplier
			if (currentCraftingItem.AmountCrafted > 1) {
				currentCraftingItem.ItemAmount = (currentCraftingItem.AmountCrafted * currentCraftingItem.ItemAmount);
			}
			// A non-null result from AddItemToInventory counts as success; only then are the
			// crafting keys cleared, so a failed add leaves the stored job as it was.
			if (InventoryItemFunctions.AddItemToInventory(currentCraftingItem, true) != null) {
				// Reset memory
				ClientMemory.Set("CurrentCraftingItem", string.Empty);
				// Zero in CraftingFinishTime is the no-job value that GameCraftingWidget.Start
				// checks for.
				ClientMemory.Set("CraftingFinishTime", 0);
				ClientMemory.Set("CraftingStartTime", 0);
				ClientMemory.Set("CraftingTotalTime", 0);
				finishedCrafting = false;
				GameObject.FindWithTag("CraftPanel").GetComponent<CraftingPanelPrefab>().StopCraftingProgress();
				int amount = currentCraftingItem.ItemAmount;
				string itemString = string.Empty;
				// Singular or plural is chosen from the final amount, e.g. 6 uses PluralName; the
				// amount and name are appended after the translated phrase and are not translated
				// themselves.
				if (amount == 1) {
					itemString = currentCraftingItem.ItemName;
				} else {
					itemString = currentCraftingItem.PluralName;
				}
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Successfully took crafted") + " " + amount.ToString() + " " + itemString + ".");
				// The in-game widget may be absent, so it is looked up and checked before
				// StopCrafting is called.
				if (GameObject.Find("GameCrafting") != null) {
					GameObject.Find("GameCrafting").GetComponent<GameCraftingWidget>().StopCrafting();
				}
			}
		} else {
			UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You have no empty slots in inventory to take this item") + ".");
		}
	}
	
	public void UpdateDisplay () {
		// Set visual display
		if (finishedCrafting) {
			HealthBarParent.SetActive(false);
			ActivateTakeButton();
		} else {
			HealthBarParent.SetActive(true);
			TakeButtonObject.SetActive(false);
		}
		// Shows the total the player will receive, ItemAmount times AmountCrafted.
		ItemAmountCrafting.GetComponent<GUIText>().text = (currentCraftingItem.ItemAmount * currentCraftingItem.AmountCrafted).ToString();
		ItemTextureCrafting.GetComponent<GUITexture>().texture = currentCraftingItem.ItemTexture;
		ItemNameCrafting.GetComponent<GUIText>().text = currentCraftingItem.ItemName;
		ItemDescriptionCrafting.GetComponent<GUIText>().text = Languages.instance.Translate(currentCraftingItem.ItemDescription);
		// The slot icon comes from ItemWornOn: LeftHand shows the shield and RightHand the sword.
		// An unlisted slot or a non-wearable item gets the transparent texture, so no icon
		// appears.
		if (currentCraftingItem.ItemWearable) {
			if (currentCraftingItem.ItemWornOn == "Head") {
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = helmetIconTexture;
			} else if (currentCraftingItem.ItemWornOn == "Neck") {
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = neckIconTexture;
			} else if (currentCraftingItem.ItemWornOn == "Chest") {
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = chestIconTexture;
			} else if (currentCraftingItem.ItemWornOn == "Legs") {
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = legsIconTexture;
			} else if (currentCraftingItem.ItemWornOn == "Feet") {
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = footIconTexture;
			} else if (currentCraftingItem.ItemWornOn == "LeftHand") {
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = shieldIconTexture;
			} else if (currentCraftingItem.ItemWornOn == "RightHand") {
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = swordIconTexture;
			} else {
				ItemTextureWornIcon.GetComponent<GUITexture>().texture = transparentTexture;
			}
		} else {
			ItemTextureWornIcon.GetComponent<GUITexture>().texture = transparentTexture;
		}
		// Time and bar are set only while running. The bar width is the remaining fraction of
		// CraftingTotalTime times healthbarFullSize, e.g. 30 of 120 seconds left gives 0.25 times
		// 0.0491675, about 0.0123.
		if (!finishedCrafting) {
			int secsLeft = ClientMemory.GetInt("CraftingFinishTime") - TimeFunctions.GetUnixTimestamp();
			ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(secsLeft);
			float healthPercentage = (float)secsLeft / (float)ClientMemory.GetInt("CraftingTotalTime");
			PivotBarObject.SetActive(true);
			PivotBarObject.transform.localScale = new Vector3(healthPercentage * healthbarFullSize, PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);
		}
	}
	
	private void Update () {
		// A finished craft has no time left to show.
		if (finishedCrafting) {
			return;
		}
		// Runs every frame until finishing, recomputing from the stored finish time rather than
		// counting down locally, so the display stays right across scene reloads.
		int secondsLeft = ClientMemory.GetInt("CraftingFinishTime") - TimeFunctions.GetUnixTimestamp();
		ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(secondsLeft).ToString();
		float healthPercentage = (float)secondsLeft / (float)ClientMemory.GetInt("CraftingTotalTime");
		PivotBarObject.SetActive(true);
		PivotBarObject.transform.localScale = new Vector3(healthPercentage * healthbarFullSize, PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);
		// Finishes as soon as less than one second remains; FinishedCrafting sets the flag that
		// makes the early return above skip all later frames.
		if (secondsLeft < 1 && !finishedCrafting) {
			FinishedCrafting();
		}
	}
	
	/// <summary>
	/// Shared by FinishedCrafting and UpdateDisplay; the label is translated again each time the
	/// button is shown.
	/// </summary>
	private void ActivateTakeButton () {
		TakeButtonObject.SetActive(true);
		TakeButtonObject.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Take");
	}
}
