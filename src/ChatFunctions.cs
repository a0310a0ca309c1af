/*
 * Static chat helpers. A local message goes to the ChatPanel object's panel, but only if that
 * object exists in the scene. A server message goes through the networking component to all
 * players.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChatFunctions : MonoBehaviour
{
    public static void AddChatMessage(string _msgType, string _msg)
    {
        GameObject chatPanel = GameObject.Find("ChatPanel");
        if (chatPanel != null)
        {
            chatPanel.GetComponent<ChatPanelPrefab>().AddChatMessage(_msgType, _msg);
        }
    }

    public static void AddChatMessageToServer(string _msg)
    {
        GameObject.Find("MULTIPLAYER").GetComponent<GameNetworking>().AddChatMessageToAllPlayers(_msg);
    }
}
