/*
 * Receives the ButtonAction broadcast and chooses an action from this object's name. The part
 * before the first '_' selects the action, and a suffix picks interact or trigger. Nothing happens
 * while a main-menu window is open. lastToggleTime gives each button its own cooldown: 0.5 seconds
 * for most actions and 2.2 seconds for reload. Because the cooldown starts at 0, the first press
 * only works once game time passes 0.5 seconds.
 */
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;

public class ControlPanelActionButton : MonoBehaviour 
{
	
	Transform _transform;
	ThirdPersonController playerController;
	ThirdPersonUserControl PlayerInput;
	float lastToggleTime = 0;
	
	private MainMenuManager mainMenu;
	
	// Use this for initialization
	void Start () 
	{
		// An object named "_Manager" must already exist when this starts.
		mainMenu = GameObject.Find("_Manager").GetComponent<MainMenuManager>();
		_transform = transform;
		// Only the jump, crouch and run buttons fetch the player's input script. This requires an
		// object tagged Player to exist at start.
		if(_transform.name == "JumpButtonImage" || _transform.name == "CrouchButtonImage" || _transform.name == "RunButtonImage"){
			PlayerInput = GameObject.FindWithTag("Player").GetComponent<ThirdPersonUserControl>();
		}
	}
	
	void Update () 
	{
		// Polls every frame until a Player-tagged object appears.
		if(playerController == null && GameObject.FindWithTag("Player") != null){
			playerController = GameObject.FindWithTag("Player").GetComponent<ThirdPersonController>();
		}
	}
	
	void ButtonAction(){
		
		Action();
		
	}

	public void Action()
	{
		if(mainMenu.anyWindowOpen){
			return;
		}
		
		// "ActionButtonImage_Interact" splits into "ActionButtonImage" and "Interact". A name with
		// no '_' gives a single element.
		string[] splitTransformName = _transform.name.Split('_');
		if(splitTransformName[0] == "ActionButtonImage"){
			if(splitTransformName.Length == 1){
				WeaponController.instance.TryInteract(true);
			}else if(splitTransformName[1] != null && splitTransformName[1] == "Interact"){
				WeaponController.instance.TryInteract(true);
			}else{
				WeaponController.instance.TriggerObject(true);
			}
		}
		else if(splitTransformName[0] == "SecondaryActionButtonImage"){
			// For example, a press at 10.0 blocks further presses until after 10.5.
			if(lastToggleTime + 0.5f < Time.time){
				if(splitTransformName[1] != null && splitTransformName[1] == "Interact"){
					WeaponController.instance.TryInteract(false);
				}
				lastToggleTime = Time.time;
			}
		}else if(_transform.name == "JumpButtonImage"){
			if(lastToggleTime + 0.5f < Time.time){
				// Jumping while crouched stands the player up instead of jumping.
				if(PlayerInput.IsCrouching){
					PlayerInput.ToggleCrouch();
				}else{
					PlayerInput.IsJumping = true;
				}
				lastToggleTime = Time.time;
			}
		}else if(splitTransformName[0] == "ReloadButtonImage"){
			if(lastToggleTime + 2.2f < Time.time){
				GameObject.Find("_Controllers").GetComponent<WeaponController>().ReloadCurrentGun();
				lastToggleTime = Time.time;
			}
		}else if(_transform.name == "CrouchButtonImage"){
			if(lastToggleTime + 0.5f < Time.time){
				PlayerInput.ToggleCrouch();
				lastToggleTime = Time.time;
			}
		}else if(_transform.name == "RunButtonImage"){
			if(lastToggleTime + 0.5f < Time.time){
				PlayerInput.ToggleWalk();
				lastToggleTime = Time.time;
			}
		}else if(splitTransformName[0] == "AimActionButtonImage"){
			if(lastToggleTime + 0.5f < Time.time){
				GameObject.Find("_Controllers").GetComponent<WeaponController>().ToggleAimGun();
				lastToggleTime = Time.time;
			}
		}
		
	}
	
}
