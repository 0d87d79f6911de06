// Stand-in for the sword-trail effect: holds the trail's ends and material; nothing is drawn.
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
    public Transform _base;
    public Transform _tip;
    public Material _material;
}

/// <summary>Stand-in for the sword-trail effect's driver: holds the trail it drives.</summary>
public class SwooshTest : MonoBehaviour
{
    public MeleeWeaponTrail _trail;
}
