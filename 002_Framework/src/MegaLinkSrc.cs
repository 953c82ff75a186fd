/*
 * Ten link sources, from Position at 0 to RotationYZ at 9.
 */
using UnityEngine;

public enum MegaLinkSrc
{
	Position,
	LocalPosition,
	Rotation,
	LocalRotation,
	Scale,
	DotRotation,
	Angle,
	RotationXY,
	RotationXZ,
	RotationYZ,
}
