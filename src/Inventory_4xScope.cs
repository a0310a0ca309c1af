using UnityEngine;

/// <summary>
/// Scope item; guns list its ItemName in ScopesAllowed, so ItemName must stay exactly "4x scope".
/// </summary>
public class Inventory_4xScope : Inventory_Item {

	public Inventory_4xScope() {
		ItemID = 183;
		ItemName = "4x scope";
		PluralName = "4x scope";
		ItemDescription = "4x scope"; // Item description
		ItemMainUsageButton = "";
		// The path points at the Scopes folder, not the Guns folder.
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Scopes/4xScope",typeof(Texture2D));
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
