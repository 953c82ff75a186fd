// Stand-in for MegaFiers (the mesh-deformer plugin is not here): the two types the copied
// MegaModifierEnums.cs names as field types; nothing uses them.
using UnityEngine;

public class MegaBox3
{
}

public class MegaModifiers : MonoBehaviour
{
}
