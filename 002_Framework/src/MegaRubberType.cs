using UnityEngine;

/// <summary>
/// Material presets for the rubber modifier
/// </summary>
public enum MegaRubberType
{
	Custom,
	SoftRubber,
	HardRubber,
	Jelly,
	SoftLatex,
}
