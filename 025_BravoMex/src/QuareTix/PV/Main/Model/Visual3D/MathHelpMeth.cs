/*
 * Converts between degrees and radians and maps an azimuth to an orientation value for either
 * hemisphere.
 */
using System;
namespace QuareTix.PV.Main.Model.Visual3D;

public static class MathHelpMeth
{
	public static double DegToRad(double degValue)
	{
		return degValue * (Math.PI / 180.0);
	}

	public static double RadToDeg(double radValue)
	{
		return radValue * (180.0 / Math.PI);
	}

	public static int AzimutToAusrichtung(int azimut, bool isNordhalbkugel)
	{
		int result;
		// North: 0 → 180, 180 → 0, -90 → 90; south: negatives wrap, -90 → 270.
		if (isNordhalbkugel)
		{
			result = 180 + azimut;
			if (result == 360)
			{
				result = 0;
			}
		}
		else
		{
			result = ((azimut < 0) ? (360 + azimut) : azimut);
		}
		return result;
	}
}
