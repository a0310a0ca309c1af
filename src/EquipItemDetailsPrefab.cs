/*
 * Shows the name, description and texture of the equip item stored in ClientMemory under
 * CurrentSelectedEquipItem. UpdateDisplay reparses that string on each call and replaces the
 * cached item only when its name differs. SetupDisplay then writes the cached item into the three
 * GUI objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipItemDetailsPrefab : MonoBehaviour {

	public GameObject NameText;
	public GameObject DescriptionText;
	public GameObject ItemTexture;
	
	public Texture2D transparentTexture;
	
	private Inventory_Item selectedItem;
	
	/// <summary>
	/// _panelType is not read. Because items are compared by ItemName, a newly stored item with the
	/// same name keeps the old cached one.
	/// </summary>
	public void UpdateDisplay(string _panelType){
		if(selectedItem == null){
			selectedItem = GetEquipItemFromPlayerPrefsString();
		}else{
			if(selectedItem.ItemName != GetEquipItemFromPlayerPrefsString().ItemName){
				selectedItem = GetEquipItemFromPlayerPrefsString();
			}	
		}
		
		SetupDisplay();
	}
	
	void SetupDisplay(){
		if(selectedItem == null){
			return;
		}
		
		ItemTexture.GetComponent<GUITexture>().texture = selectedItem.ItemTexture;
		NameText.GetComponent<GUIText>().text = selectedItem.ItemName;
		DescriptionText.GetComponent<GUIText>().text = selectedItem.ItemDescription;
	}
	
	Inventory_Item GetEquipItemFromPlayerPrefsString(){
		//// Retrieve the equip Item from the playerprefs ////
		string itemString = ClientMemory.GetString("CurrentSelectedEquipItem");
		List<Inventory_Item> itemList = InventoryItemFunctions.ParseInventoryItemsFromString (itemString);
		
		// The string may encode several items; only the first is shown, and an empty list makes
		// this index throw.
		return itemList[0];
	}
}
