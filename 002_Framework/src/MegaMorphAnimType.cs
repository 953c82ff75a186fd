using UnityEngine;

/// <summary>
/// This enum defines morph channel interpolation mode
/// </summary>
public enum MegaMorphAnimType
{
	Bezier,
	Hermite,
}
