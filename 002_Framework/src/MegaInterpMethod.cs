/*
 * Three interpolation choices: None, Linear and Bez, numbered 0–2.
 */
using UnityEngine;

public enum MegaInterpMethod
{
	None,
	Linear,
	Bez,
}
