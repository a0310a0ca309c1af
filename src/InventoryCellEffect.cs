/*
 * Makes a GUITexture act as a button: a left click inside it shows the hover texture for 0.75
 * seconds and sends the action to the right panel, chosen by the object's tag or name. While the
 * main menu has an overlap window open, only ConfirmDropButton objects react. Update runs input
 * handling first, then the hover timeout that restores the normal texture.
 */
using UnityEngine;

public class InventoryCellEffect : MonoBehaviour {
	
	public Rect thisButtonRect;
	private GUITexture thisGUITexture;
	
	public float xSize;
	public float ySize;
	public float xHoverSize;
	public float yHoverSize;
	
	public Texture2D texture;
	public Texture2D hoverTexture;
	
	/// <summary>
	/// Time at which the hover texture reverts; starting at 0 makes the first Update show the
	/// normal texture.
	/// </summary>
	private float hoverTimeLast = 0;
	private float hoverTimeLength = 0.75f;
	
	// Use this for initialization
	void Awake () {
		thisGUITexture = GetComponent<GUITexture>();
		
		// The screen rect is read once in Awake, so it does not follow later moves or resizes.
		thisButtonRect = thisGUITexture.GetScreenRect();
		
	}
	
	void Start()
	{
		if(texture != null) {
			thisGUITexture.texture = texture;
		}
	}
	
	// Update is called once per frame
	void Update () {
		HandleInput();
		HandleHovering();
	}
	
	void HandleInput()
	{
		if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) {

			// A non-empty overlap window string blocks every click except those on confirm-drop
			// buttons.
			if(GameObject.Find ("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != "" && transform.tag != "ConfirmDropButton") return;
			
			StartHover();
			
			string parentFunctionToSend = "";
			
			if(transform.tag == "InventoryItem")
			{
				parentFunctionToSend = "InventoryCellButtonAction";
				// BroadcastMessage reaches this object and its children, and having no receiver is
				// not an error.
				BroadcastMessage(parentFunctionToSend, transform.name, SendMessageOptions.DontRequireReceiver);
				
			} else if(transform.name == "TakeAllButton")
			{
				parentFunctionToSend = "TakeAllButton";
				
				GameObject.FindGameObjectWithTag("ItemInventoryPanel").GetComponent<ItemInventoryPrefab>().TakeAllItems();
			} else if(transform.tag == "ItemInventoryItem")
			{
				parentFunctionToSend = "ItemInventoryCellButtonAction";
				BroadcastMessage(parentFunctionToSend, transform.name, SendMessageOptions.DontRequireReceiver);
			} else if(transform.tag == "EquipItem")
			{
				parentFunctionToSend = "EquipCellButtonAction";
				BroadcastMessage(parentFunctionToSend, transform.name, SendMessageOptions.DontRequireReceiver);
			} else if(transform.tag == "ItemDetailsButton")
			{
				GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().ItemDetailsButtonFired(transform.name);
			}
			else if(transform.tag == "ConfirmDropButton")
			{
				GameObject.FindWithTag("OverlapConfirmWindow").GetComponent<ConfirmDropItemPrefab>().WindowButtonFired(transform.name);
			} else if(transform.tag == "CraftingScrollPanelButton")
			{
				GameObject.FindWithTag("CraftingPanel").GetComponent<CraftingMainPanelPrefab>().ScrollItems(transform.name);
			} else if(transform.tag == "SmithingScrollPanelButton")
			{
				GameObject.FindWithTag("SmithingPanel").GetComponent<SmithingMainPanelPrefab>().ScrollItems(transform.name);	
			} else if(transform.tag == "ConstantInventoryItem")
			{
				
				// The name must be two words with an integer second word, so "Cell 3" gives index
				// 3; any other form makes Split or int.Parse throw.
				string[] splitWords = transform.name.Split(' ');
				int thisIndexValue = int.Parse(splitWords[1]);
				
				
				GameObject.Find ("ConstantInventory").GetComponent<ConstantInventoryPrefab>().SetNewCellActive(thisIndexValue);		
				
				// set temporary gear value
				Inventory_Item i = InventoryItemFunctions.GetInventoryItems(0)[thisIndexValue];
				
				WeaponController.instance.WearWeapon(i);
			}
			
			
			
		}
	}
	
	void StartHover()
	{
		// Whether the texture swaps depends on the base texture being set, not the hover texture.
		if(texture != null) {
			thisGUITexture.texture = hoverTexture;
		}
		hoverTimeLast = Time.time + hoverTimeLength;
	}
	private void StopHover()
	{
		if(texture != null) {
			thisGUITexture.texture = texture;
		}
	}
	
	void HandleHovering()
	{
		// A click at time 2.0 sets the deadline to 2.75, and the first frame after that restores
		// the normal texture.
		if(hoverTimeLast < Time.time) {
			StopHover();	
		}
	}
}
