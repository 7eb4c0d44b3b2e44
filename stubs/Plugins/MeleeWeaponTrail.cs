// Stand-in for the MeleeWeaponTrail effect (draws a trail behind the bat): nothing is drawn here; only enabled is used.
using UnityEngine;

public class MeleeWeaponTrail : Behaviour
{
}
