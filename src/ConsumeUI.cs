/*
 * Runs a timed use of a consumable item: StartProgress records the player's position and the
 * item's TimeToUse, and Update counts down, shrinking a progress bar and showing the seconds left.
 * Moving more than 3 units from the start point cancels the use. On completion, first aid adds
 * health (four times as much offline) and painkillers start health regeneration; each consumes one
 * use of the item and re-equips the selected weapon before the bars and inventory are refreshed.
 */
using System;
using UnityEngine;

public class ConsumeUI : MonoBehaviour
{
	public GameObject ConsumeHolder;
	public GUIText ConsumeTimeLeftText;
	
	private bool inProgress = false;
	private Inventory_Item currentItem;

	public GameObject PivotBarObject;
	private float totalTime = -1f;
	private float timeLeft = -1f;
	
	private Transform playerTrans;
	private Vector3 currentPosStartedUsing;
	private float progressbarFullSize = 0.0074f;
	
	private bool PlayingOnline = false;

	public void StartProgress(Inventory_Item _item)
	{
		if (!inProgress)
		{
			inProgress = true;
		}
		// playerTrans is only looked up in Update, so StartProgress needs that first Update to
		// have found the Player-tagged object.
		currentPosStartedUsing = playerTrans.localPosition;
		ConsumeHolder.SetActive(true);
		currentItem = _item;
		totalTime = currentItem.TimeToUse; 
		timeLeft = currentItem.TimeToUse;
		// Read at start, so the offline health multiplier follows the mode in effect when the use
		// began.
		PlayingOnline = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline;
	}
	
	public void CancelProgress()
	{
		inProgress= false;
		ConsumeHolder.SetActive(false);
	}

	void Update()
	{
		if (playerTrans == null)
		{
			playerTrans = GameObject.FindWithTag("Player").transform;
		}
		
		if (inProgress)
		{
			if (Vector3.Distance(currentPosStartedUsing, playerTrans.localPosition) > 3f)
			{
				CancelProgress();
				return;
			}

			timeLeft = timeLeft - Time.deltaTime;
			if (timeLeft < 0f)
			{
				// Clamping to zero keeps the time text from showing a negative value.
				timeLeft = 0f;
				inProgress = false;
				
				// SUCCESSFUL END OF CONSUMABLE
				if (currentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.FirstAid)
				{
					int addHealth = currentItem.HungerHealAmount;
					
					if (!PlayingOnline)
						addHealth *= 4;
				
					PlayerFunctions.AddPlayerHealth(addHealth, string.Empty);
					InventoryItemFunctions.DamageUseInventoryItem(1);
					ChatFunctions.AddChatMessage("game", "You used a " + currentItem.ItemName + "!");
					
					GameObject.Find ("_Controllers").GetComponent<WeaponController>().WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());
					
					UIFunctions.UpdatePlayerProgressBars();
					UIFunctions.RefreshConstantInventory();
				}
				else if (currentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Painkillers)
				{
					InventoryItemFunctions.DamageUseInventoryItem(1);
					ChatFunctions.AddChatMessage("game", "You used some " + currentItem.ItemName + "!");
					
					// An absolute game time 480 seconds ahead is passed to StartRegeningHealth.
					float goingToDieInSeconds = Time.time + 480f;
					GameObject.Find ("_PlayerManager").GetComponent<Player>().StartRegeningHealth(goingToDieInSeconds);
					
					GameObject.Find ("_Controllers").GetComponent<WeaponController>().WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem());
					
					UIFunctions.UpdatePlayerProgressBars();
					UIFunctions.RefreshConstantInventory();
				}
				ConsumeHolder.SetActive(false);
			}
			else
			{
				// Example: 1.5 s left of 3 s gives 0.5, so the bar is half of progressbarFullSize,
				// 0.0037.
				float timeCountdownDivider = (timeLeft / totalTime);
				PivotBarObject.SetActive(true);
				PivotBarObject.transform.localScale = new Vector3((timeCountdownDivider * progressbarFullSize), PivotBarObject.transform.localScale.y, PivotBarObject.transform.localScale.z);
			}
			ConsumeTimeLeftText.text = Math.Round(timeLeft, 2).ToString();
		}
	}
}
