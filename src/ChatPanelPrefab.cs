using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class ChatPanelPrefab : MonoBehaviour 
{
	public Text chatBoxText;
	private float nextDeleteMsgTime = 10;
	Queue<string> textLines = new Queue<string>();
	
	void Start()
	{
		chatBoxText = GameObject.Find ("ChatText").GetComponent<Text>();
	}
	
	public void AddChatMessage(string _msgType, string _msg)
	{
		// Dequeuing before the enqueue caps the queue at five lines.
		if (textLines.Count >= 5)
		{
			textLines.Dequeue();
		}
		
		string newColorCode = GetChatColor(_msgType);
		textLines.Enqueue("<color="+ newColorCode + ">" + _msg +"</color>");
		chatBoxText.text = string.Join("\n", textLines.ToArray());
		nextDeleteMsgTime = Time.time + 20; 
	}
	
	private string GetChatColor(string _msgType)
	{
		if (_msgType == "system")
		{
			return "#f4ff89ff";
		}
		else if (_msgType == "game")
		{
			return "white";
		}
		return "white";
	}
	
	void FixedUpdate()
	{
		if (textLines.Count > 0)
		{
			if (Time.time > nextDeleteMsgTime)
			{
				textLines.Dequeue();
				chatBoxText.text = string.Join("\n", textLines.ToArray());
				nextDeleteMsgTime = Time.time + 20; 
			}
		}
	}
}
