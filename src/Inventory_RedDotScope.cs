using UnityEngine;

/// <summary>
/// Scope item; guns match on the ItemName "Red dot scope", not on the description.
/// </summary>
public class Inventory_RedDotScope : Inventory_Item {

	public Inventory_RedDotScope() {
		ItemID = 181;
		ItemName = "Red dot scope";
		PluralName = "Red dot scope";
		ItemDescription = "Red dotted scope"; // Item description
		ItemMainUsageButton = "";
		// The asset file name is redDotSight, which is not the same as the item name.
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Scopes/redDotSight",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
	}
	
	
	//	Set the specific animation speed for the item
	public override void setAnimParam() {
		animParam = 1.0f;
	}
}
