using UnityEngine;

/// <summary>
/// Front control of the tractor; Frontbacktractor enables it and RearArron in turn.
/// </summary>
public class FrontArrow : MonoBehaviour
{
}
