/*
 * Drives a chat input box. Selecting it swaps in a dark background sprite and shows the send
 * button, and deselecting restores the transparent sprite, hides the button and clears the typed
 * text. SendChatMessage posts the text locally and to the server through ChatFunctions, prefixed
 * with the Photon player name. It then blocks further sends for five seconds using
 * lastMessageTime. Start looks up the input objects by GameObject name and must run before the
 * select handlers use them.
 */
using UnityEngine;
using UInput = UnityEngine.Input;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ChatController : MonoBehaviour , ISelectHandler ,IDeselectHandler{

	InputField inputField;

	Image inputBackground;

	Text inputText;

	public GameObject sendButton;

	float lastMessageTime;

	// Use this for initialization
	void Start () {
		this.inputField = GameObject.Find ("InputChat").GetComponent<InputField>();
		this.inputBackground = GameObject.Find ("InputChat").GetComponent<Image> ();
		this.inputText = GameObject.Find ("InputChatText").GetComponent<Text> ();
		this.inputBackground.overrideSprite = Resources.Load<Sprite> ("Images/GUI/Transparent 1");
		this.sendButton.SetActive (false);
	}

	//When the input field is focused
	public void OnSelect(BaseEventData data){
		this.inputBackground.overrideSprite = Resources.Load<Sprite> ("Images/GUI/blackTrans 1");
		this.sendButton.SetActive (true);
	}

	//When the inputfield is not focused
	public void OnDeselect(BaseEventData data){
		this.inputBackground.overrideSprite = Resources.Load<Sprite> ("Images/GUI/Transparent 1");
		this.sendButton.SetActive (false);
		this.inputField.text = string.Empty;
		this.inputText.text = string.Empty;

	}

	//Sends the actual chat message
	public void SendChatMessage(){
		//When user is not spamming
		if (lastMessageTime < Time.time) {
			string chatMessage = this.inputField.text;
			// This accepts 1 to 80 characters. Only a single space is rejected as blank, so text
			// of two spaces still passes.
			if(chatMessage.Length < 1 || chatMessage.Length > 80 || chatMessage == " "){
				return;
			}else{
				ChatFunctions.AddChatMessage ("game", PhotonNetwork.playerName + ": " + this.inputField.text);
				ChatFunctions.AddChatMessageToServer (PhotonNetwork.playerName + ": " + this.inputField.text);

				// For example, a send at Time.time 12 blocks sends until Time.time passes 17.
				// Since lastMessageTime starts at 0, the first send goes through.
				this.lastMessageTime = Time.time + 5f;
				this.inputField.text = string.Empty;
				this.inputText.text = string.Empty;
				this.inputBackground.overrideSprite = Resources.Load<Sprite> ("Images/GUI/Transparent 1");
				this.sendButton.SetActive (false);
			}
		}else{
			// A rejected send does not move lastMessageTime, so the wait is not extended.
			ChatFunctions.AddChatMessage ("game", "You typed too fast, please wait.."); 
		}
	}

}
