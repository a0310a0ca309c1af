// Stand-in for the PlayerPrefsX community script: bools, string arrays, vectors and quaternion
// arrays kept in PlayerPrefs as strings. A missing key reads as false, zero or an empty array.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class PlayerPrefsX
{
	/// <summary>
	/// This stub always returns true. The PlayerPrefsX script catches a failing PlayerPrefs write
	/// and returns false instead.
	/// </summary>
	public static bool SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
		return true;
	}

	public static bool GetBool(string key)
	{
		return PlayerPrefs.GetInt(key) == 1;
	}

	// Each string is written as its length, a colon and the string, so any text (even "") survives.
	public static bool SetStringArray(string key, string[] values)
	{
		StringBuilder sb = new StringBuilder();
		foreach (string s in values)
		{
			string v = s ?? "";
			sb.Append(v.Length.ToString(CultureInfo.InvariantCulture)).Append(':').Append(v);
		}
		PlayerPrefs.SetString(key, sb.ToString());
		return true;
	}

	public static string[] GetStringArray(string key)
	{
		string data = PlayerPrefs.GetString(key);
		List<string> list = new List<string>();
		int i = 0;
		while (i < data.Length)
		{
			int colon = data.IndexOf(':', i);
			int length = int.Parse(data.Substring(i, colon - i), CultureInfo.InvariantCulture);
			list.Add(data.Substring(colon + 1, length));
			i = colon + 1 + length;
		}
		return list.ToArray();
	}

	public static bool SetVector3(string key, Vector3 value)
	{
		return SetFloats(key, new float[] { value.x, value.y, value.z });
	}

	public static Vector3 GetVector3(string key)
	{
		float[] f = GetFloats(key);
		return f.Length < 3 ? Vector3.zero : new Vector3(f[0], f[1], f[2]);
	}

	public static bool SetVector3Array(string key, Vector3[] values)
	{
		List<float> floats = new List<float>();
		foreach (Vector3 v in values)
			floats.AddRange(new float[] { v.x, v.y, v.z });
		return SetFloats(key, floats.ToArray());
	}

	public static Vector3[] GetVector3Array(string key)
	{
		float[] f = GetFloats(key);
		Vector3[] result = new Vector3[f.Length / 3];
		for (int i = 0; i < result.Length; i++)
			result[i] = new Vector3(f[3 * i], f[3 * i + 1], f[3 * i + 2]);
		return result;
	}

	public static bool SetQuaternionArray(string key, Quaternion[] values)
	{
		List<float> floats = new List<float>();
		foreach (Quaternion q in values)
			floats.AddRange(new float[] { q.x, q.y, q.z, q.w });
		return SetFloats(key, floats.ToArray());
	}

	public static Quaternion[] GetQuaternionArray(string key)
	{
		float[] f = GetFloats(key);
		Quaternion[] result = new Quaternion[f.Length / 4];
		for (int i = 0; i < result.Length; i++)
			result[i] = new Quaternion(f[4 * i], f[4 * i + 1], f[4 * i + 2], f[4 * i + 3]);
		return result;
	}

	static bool SetFloats(string key, float[] values)
	{
		string[] parts = new string[values.Length];
		for (int i = 0; i < values.Length; i++)
			parts[i] = values[i].ToString("R", CultureInfo.InvariantCulture);
		PlayerPrefs.SetString(key, string.Join("|", parts));
		return true;
	}

	static float[] GetFloats(string key)
	{
		string data = PlayerPrefs.GetString(key);
		if (data.Length == 0)
			return new float[0];
		string[] parts = data.Split('|');
		float[] result = new float[parts.Length];
		for (int i = 0; i < parts.Length; i++)
			result[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
		return result;
	}
}
