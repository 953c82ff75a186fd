/*
 * Five melt material presets, Ice through Custom, numbered 0 to 4.
 */
using UnityEngine;

public enum MegaMeltMat
{
	Ice,
	Glass,
	Jelly,
	Plastic,
	Custom,
}
