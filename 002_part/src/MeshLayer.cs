/*
 * Static lookup from layerType to an integer layer: 0 for the default layer, BG1–BG6 as 1 to 6,
 * FRONT1–FRONT6 as -1 to -6.
 */
using System.Collections.Generic;

public static class MeshLayer
{
	public static Dictionary<layerType, int> Layer;

	static MeshLayer()
	{
		Layer = new Dictionary<layerType, int>();
		Layer[layerType.defaultLayer] = 0;
		Layer[layerType.BG6] = 6;
		Layer[layerType.BG5] = 5;
		Layer[layerType.BG4] = 4;
		Layer[layerType.BG3] = 3;
		Layer[layerType.BG2] = 2;
		Layer[layerType.BG1] = 1;
		Layer[layerType.FRONT1] = -1;
		Layer[layerType.FRONT2] = -2;
		Layer[layerType.FRONT3] = -3;
		Layer[layerType.FRONT4] = -4;
		Layer[layerType.FRONT5] = -5;
		Layer[layerType.FRONT6] = -6;
	}

	/// <summary>
	/// A layerType with no entry in the table throws KeyNotFoundException.
	/// </summary>
	public static int GetLayer(layerType type)
	{
		return Layer[type];
	}
}
