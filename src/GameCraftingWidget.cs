/*
 * Mirrors the crafting job stored in ClientMemory in a small in-game widget with a countdown bar
 * and a Take label. Start reads CraftingFinishTime, where 0 means no job, a positive value is a
 * running job's finish timestamp and -1 a finished one, and sets the two flags and visibility to
 * match. Update counts down while crafting and switches to the Take view when time runs out.
 * TryTake then adds the item to the inventory, clears the crafting keys and hides the widget,
 * while StartCrafting and StopCrafting let other code switch the widget when a job begins or ends.
 */
using UnityEngine;

public class GameCraftingWidget : MonoBehaviour {
	
	public GameObject PivotBarObject;
	public GameObject ItemTimeLeftTextObject;
	public GameObject TakeTextObject;
	public GameObject WidgetItemIconObject;
	private bool isCrafting;
	private bool finishedCrafting;
	public GameObject WidgetHolder;
	private float healthbarFullSize = 0.01116925f;
	private string takeText = string.Empty;
	
	void Awake() {
		// On devices other than handhelds the widget is moved to its parent's origin before Start
		// runs.
		if (SystemInfo.deviceType != DeviceType.Handheld) {
			transform.localPosition = Vector3.zero;
		}
	}
	
	void Start () {
		if (SystemInfo.deviceType != DeviceType.Handheld) {
			// Non-handheld devices show the keyboard hint; takeText is set once, so Start must run
			// only once per instance. It is set before a finished job's Take label is built.
			takeText += " (F)";
		}
		// Values below -1 match none of the branches and leave both flags false and the widget's
		// visibility unchanged.
		int finishTime = ClientMemory.GetInt("CraftingFinishTime");
		if (finishTime == 0) {
			// Nothing in crafting
			isCrafting = false;
			finishedCrafting = false;
			ShowWidget(false);
		} else if (finishTime > 0) {
			// Still crafting
			isCrafting = true;
			finishedCrafting = false;
			ShowWidget(true);
			StartCrafting();
		} else if (finishTime == -1) {
			// Finished crafting
			isCrafting = false;
			finishedCrafting = true;
			ShowWidget(true);
			FinishedCrafting();
		}
	}
	
	public void StartCrafting() {
		isCrafting = true;
		finishedCrafting = false;
		ShowWidget(true);
		TakeTextObject.SetActive(false);
		ItemTimeLeftTextObject.SetActive(true);
		// Only the icon is taken from the stored item; CurrentCraftingItem must already hold a
		// parsable item when this runs.
		WidgetItemIconObject.GetComponent<GUITexture>().texture = InventoryItemFunctions.ParseInventoryItemsFromString(ClientMemory.GetString("CurrentCraftingItem"))[0].ItemTexture;
	}
	
	public void StopCrafting() {
		isCrafting = false;
		finishedCrafting = false;
		TakeTextObject.SetActive(false);
		ItemTimeLeftTextObject.SetActive(false);
		ShowWidget(false);
	}
	
	private void ShowWidget(bool isShown) {
		WidgetHolder.SetActive(isShown);
	}
	
	void Update () {
		if (isCrafting && !finishedCrafting) {
			// Update time left
			int secondsLeft = ClientMemory.GetInt("CraftingFinishTime") - TimeFunctions.GetUnixTimestamp();
			ItemTimeLeftTextObject.GetComponent<GUIText>().text = TimeFunctions.GetMinsAndSecsFromSecs(secondsLeft).ToString();
			if (secondsLeft < 1) {
				secondsLeft = 0;
			}
			float healthPercentage = (float)secondsLeft / (float)ClientMemory.GetInt("CraftingTotalTime");
			PivotBarObject.SetActive(true);
			PivotBarObject.transform.localScale = new Vector3(healthPercentage*healthbarFullSize, PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);
			if (secondsLeft < 1 && !finishedCrafting) {
				FinishedCrafting();
			}
		}
	}
	
	/// <summary>
	/// Unlike the progress panel's FinishedCrafting, this writes nothing to ClientMemory. It only
	/// flips the flags, which ends Update's countdown, and swaps the countdown for the Take label.
	/// </summary>
	private void FinishedCrafting () {
		isCrafting = false;
		finishedCrafting = true;
		ItemTimeLeftTextObject.SetActive(false);
		TakeTextObject.SetActive(true);
		TakeTextObject.GetComponent<GUIText>().text = "Take " + takeText;
	}
	
	public void TryTake () {
		if (finishedCrafting) {
			TakeCraftedItemsToInventory();
		}
	}
	
	/// <summary>
	/// Re-reads the item from memory on every call.
	/// </summary>
	public void TakeCraftedItemsToInventory () {
		// Get item
		Inventory_Item currentCraftingItem = InventoryItemFunctions.ParseInventoryItemsFromString(ClientMemory.GetString("CurrentCraftingItem"))[0];
		if (InventoryItemFunctions.CheckIfInventoryItemCanBeAddedToPlayerInventory(currentCraftingItem)) {
			// Take into account craft multiplier, as the panel's take does
			currentCraftingItem.ItemAmount = (currentCraftingItem.AmountCrafted * currentCraftingItem.ItemAmount);
			// Memory is cleared only when the add returns non-null; otherwise the widget stays in
			// its finished state and can be tried again.
			if (InventoryItemFunctions.AddItemToInventory(currentCraftingItem, true) != null) {
				// Reset memory
				ClientMemory.Set("CurrentCraftingItem", string.Empty);
				ClientMemory.Set("CraftingFinishTime", 0);
				ClientMemory.Set("CraftingStartTime", 0);
				ClientMemory.Set("CraftingTotalTime", 0);
				finishedCrafting = false;
				isCrafting = false;
				ShowWidget(false);
				// The craft panel may not be open, so it is checked before its progress is
				// stopped.
				if (GameObject.FindWithTag("CraftPanel") != null) {
					GameObject.FindWithTag("CraftPanel").GetComponent<CraftingPanelPrefab>().StopCraftingProgress();
				}
				int amount = currentCraftingItem.ItemAmount;
				string itemString = string.Empty;
				if (amount == 1) {
					itemString = currentCraftingItem.ItemName;
				} else {
					itemString = currentCraftingItem.PluralName;
				}
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Successfully took crafted") + " " + amount.ToString() + " " + itemString + ".");
			}
		} else {
			UIFunctions.DoStatusBarWarning(Languages.instance.Translate("You have no empty slots in inventory to take this item") + ".");
		}
	}
}
