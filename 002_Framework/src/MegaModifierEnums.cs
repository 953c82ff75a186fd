using UnityEngine;

public struct MegaModContext
{
	public MegaBox3	bbox;
	public Vector3	Offset;
	public MegaModifiers	mod;
	public GameObject		go;
}

#region Enums
/// <summary>
/// This enum defines Axis's
/// </summary>
public enum MegaAxis
{
	X,
	Y,
	Z,
}

/// <summary>
/// This enum defines affect axis in Deformation modifiers. MegaAffect.X means the X axis is affected
/// </summary>
public enum MegaAffect
{
	X,
	Y,
	Z,
	XY,
	XZ,
	YZ,
	XYZ,
	None
}

/// <summary>
/// This enum defined the alteration mode for some morphers
/// </summary>
public enum MegaAlter
{
	Offset,
	Scale,
	Both,
}

/// <summary>
/// Defines how the Attract modifier works
/// </summary>
public enum MegaAttractType
{
	Attract,
	Repulse,
	Rotate,
}

public enum MegaChannel
{
	Red,
	Green,
	Blue,
	Alpha,
}

public enum MegaEffectAxis
{
	X,
	Y,
	XY,
}

public enum MegaFallOff
{
	Gauss,
	Linear,
	Point,
}

// Keep for backwards compat
public enum MegaPaintMode
{
	Add,
	Subtract,
	Set,
	Multiply,
}

public enum MegaRepeatMode
{
	Loop,
	Clamp,
	PingPong,
}

public enum MegaWeightChannel
{
	Red,
	Green,
	Blue,
	Alpha,
	None,
}

// Keep for backwards compatibility

public enum MegaIntegrator
{
	Euler,
	Verlet,
	VerletTimeCorrected,
	MidPoint,
}

public enum MegaJobType
{
	Modifier,
	FaceNormalCalc,
	VertexNormalCalc,
	FaceTangentCalc,
	VertexTangentCalc,
}
#endregion

/// <summary>
/// Bit flags, so channels combine with OR; All is 32767, the low fifteen bits set, which covers
/// every defined flag.
/// </summary>
public enum MegaModChannel
{
	None		= 0,
	Verts		= (1 << 0),
	UV			= (1 << 1),
	UV1			= (1 << 2),
	UV2			= (1 << 3),
	Normals		= (1 << 4),
	Tris		= (1 << 5),
	/// <summary>
	/// Colour and selection are the highest bits in use, at 64 and 128.
	/// </summary>
	Col			= (1 << 6),	// vert colors
	Selection	= (1 << 7), // Selection
	All = 32767
}
