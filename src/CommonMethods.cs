/*
 * Turns a player's stored hair or skin index into a fixed colour taken from a palette of four
 * entries.
 */
using UnityEngine;

public static class CommonMethods
{
	static readonly Color[] hairPalette = {
		ObtariaUtils.ColorRGB (20f, 20f, 20f),
		ObtariaUtils.ColorRGB (35f, 25f, 20f),
		ObtariaUtils.ColorRGB (110f, 75f, 40f),
		ObtariaUtils.ColorRGB (215f, 180f, 110f)
	};

	static readonly Color[] skinPalette = {
		ObtariaUtils.ColorRGB (255f, 224f, 196f),
		ObtariaUtils.ColorRGB (198f, 134f, 66f),
		ObtariaUtils.ColorRGB (234f, 192f, 134f),
		ObtariaUtils.ColorRGB (255f, 219f, 172f)
	};

	/// <summary>
	/// The index must be 0 to 3; any other value throws IndexOutOfRangeException, and skinColors
	/// follows the same rule.
	/// </summary>
	public static Color hairColors(int index){
		return hairPalette [index];
	}

	public static Color skinColors(int index){
		return skinPalette [index];
	}
}
