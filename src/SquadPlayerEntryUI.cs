using UnityEngine;

/// <summary>
/// Referenced only as a field type; it has no members.
/// </summary>
public class SquadPlayerEntryUI : MonoBehaviour
{
}
