/*
 * Serializable enums: Mesh, File, Image; and Loop, Clamp, PingPong.
 */
using UnityEngine;
using System;

[Serializable]
public enum MegaCacheData
{
	Mesh,
	File,
	Image,
}

[Serializable]
public enum MegaCacheRepeatMode
{
	Loop,
	Clamp,
	PingPong,
}
