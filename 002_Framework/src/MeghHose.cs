/*
 * Two hose enums: cross-section shapes, and four smoothing options.
 */
using UnityEngine;

public enum MegaHoseType
{
	Round,
	Rectangle,
	DSection
}

public enum MegaHoseSmooth
{
	SMOOTHALL, 
	SMOOTHNONE,
	SMOOTHSIDES,
	SMOOTHSEGS,
}
