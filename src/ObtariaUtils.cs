using UnityEngine;

public static class ObtariaUtils
{
	public static void Log(string message){
		Debug.Log (message);
	}

	/// <summary>
	/// A colour from 0-255 channels.
	/// </summary>
	public static Color ColorRGB(float r, float g, float b){
		return new Color (r / 255f, g / 255f, b / 255f);
	}
}
