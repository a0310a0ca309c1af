// Stand-in for the minimap asset: keeps the icons it is given, with their type and colour.
using System.Collections.Generic;
using UnityEngine;

public class Minimap : MonoBehaviour
{
	public enum IconType { Player, Building, Bridge }

	readonly Dictionary<GameObject, IconType> icons = new Dictionary<GameObject, IconType>();
	readonly Dictionary<GameObject, Color> iconColors = new Dictionary<GameObject, Color>();

	public void AddIcon(IconType type, GameObject target)
	{
		if (target != null)
			icons[target] = type;
	}

	public void SetIconColor(GameObject target, Color color)
	{
		if (target != null && icons.ContainsKey(target))
			iconColors[target] = color;
	}
}
