// Stand-in for the Time of Day sky asset (TOD_Sky and its parameter classes): the hour, fog mode
// and sky colour the game reads and sets, kept as plain fields; no sky is drawn.
using UnityEngine;

public enum TOD_FogType { None }

public class TOD_CycleParameters
{
	public float Hour = 12f;
}

public class TOD_DayParameters
{
	public Gradient SkyColor = new Gradient();
}

public class TOD_FogParameters
{
	public TOD_FogType Mode;
}

public class TOD_Sky : MonoBehaviour
{
	public TOD_CycleParameters Cycle = new TOD_CycleParameters();
	public TOD_DayParameters Day = new TOD_DayParameters();
	public TOD_FogParameters Fog = new TOD_FogParameters();
}
