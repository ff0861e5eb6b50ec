using UnityEngine;

/// <summary>
/// Rear control of the tractor; Frontbacktractor enables it and FrontArrow in turn.
/// </summary>
public class RearArron : MonoBehaviour
{
}
