/*
 * Chooses which crafting sub-panel to show. The progress view appears while a craft is running;
 * otherwise the craft or equip selection last saved in ClientMemory is restored.
 * StartCraftingProgress and StopCraftingProgress swap the progress view with the craft selection,
 * and OpenCraftingOrEquipPanel saves the choice for next time.
 */
using UnityEngine;

public class CraftingPanelPrefab : MonoBehaviour
{
	
	public GameObject CraftProgressObject;
	public GameObject CraftSelectionObject;
	public GameObject EquipSelectionObject;
	
	public string CraftingOrEquipPanelSelected = "craft";
	
	void Start ()
	{
		
		// Zero means no craft is running. Both -1 and any positive value show progress, and values
		// below -1 leave the views untouched.
		int craftTime = ClientMemory.GetInt("CraftingFinishTime");
		
		if(craftTime == 0)
        {
			
			if(ClientMemory.GetString("CraftOrEquipPanel") == "")
				ClientMemory.Set("CraftOrEquipPanel", "craft");
			
			this.OpenCraftingOrEquipPanel( ClientMemory.GetString("CraftOrEquipPanel") );

        }else if(craftTime == -1)
        {

            //In progress
			CraftProgressObject.SetActive(true);

        }else if(craftTime > 0)
        {

            //In progress
			CraftProgressObject.SetActive(true);

        }
		
	}
	
	public void StartCraftingProgress()
	{
		
		CraftProgressObject.SetActive(true);
		CraftProgressObject.GetComponent<CraftingProgressPrefab>().Restart();
		
		CraftSelectionObject.SetActive(false);
		
	}
	
	public void StopCraftingProgress()
	{
		
		CraftProgressObject.SetActive(false);
		
		CraftSelectionObject.SetActive(true);
		
	}
	
	public void OpenCraftingOrEquipPanel(string craftOrEquip)
	{
		
		// A value other than "craft" or "equip" only updates this field and leaves every view and
		// the saved choice unchanged.
		CraftingOrEquipPanelSelected = craftOrEquip;
		
		if(craftOrEquip == "craft")
		{
			ClientMemory.Set("CraftOrEquipPanel", "craft");
			CraftSelectionObject.SetActive(true);
			EquipSelectionObject.SetActive(false);
		}else if(craftOrEquip == "equip"){
			ClientMemory.Set("CraftOrEquipPanel", "equip");
			CraftSelectionObject.SetActive(false);
			EquipSelectionObject.SetActive(true);
		}
		
	}
	
	
}
