// Plain stand-in for the Melee Weapon Trail asset's component (MeleeWeaponTrail: Emit, EmitTime,
// LifeTime, AutoDestruct, _Material, _Colors). Nothing is drawn: it only holds the values set on it.
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
    public bool Emit;
    public float EmitTime;
    public float LifeTime;
    public bool AutoDestruct;
    public Material _Material;
    public Color[] _Colors;
}
