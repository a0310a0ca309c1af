// Stand-in for Control Freak's CFInput: its touch sticks feed the same axes, so they are read
// from Input.
using UnityEngine;

public static class CFInput
{
	public static float GetAxis(string axisName)
	{
		return Input.GetAxis(axisName);
	}
}
