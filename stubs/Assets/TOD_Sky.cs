// Stand-in for the Time of Day sky asset (TOD_Sky and its parameter classes): the hour, fog mode
// and sky colour the game reads and sets, kept as plain fields; the hour goes round the clock once
// every DayLengthInMinutes; no sky is drawn.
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
	/// <summary>The minutes a whole day takes; 0 keeps the hour where it is.</summary>
	public float DayLengthInMinutes;

	void Update()
	{
		if (DayLengthInMinutes <= 0f) return;
		Cycle.Hour += Time.deltaTime * 24f / (DayLengthInMinutes * 60f);
		if (Cycle.Hour >= 24f) Cycle.Hour -= 24f;
	}
}
