using UnityEngine;

/// <summary>
/// The tractor's tool lock: while Tractor_C_Bool is true, EqTractor leaves the mounted tools as
/// they are.
/// </summary>
public class Appliances_control : MonoBehaviour
{
    public bool Tractor_C_Bool;
}
