/*
 * Holds a size and scale; Match is true only when both pixel width and height equal it exactly.
 */
using UnityEngine;

[System.Serializable]
public class tk2dCameraResolutionOverride
{
	public int width;
	public int height;
	public float scale;
	public bool Match(int pixelWidth, int pixelHeight)
	{
		if (pixelWidth == width && pixelHeight == height)
			return true;



		return false;
	}
}
