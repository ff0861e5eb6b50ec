using UnityEngine;

/// <summary>
/// Walks the pedestrian forward at speed units per second; LevelManager1.StartAnim sets speed to 0.
/// </summary>
public class pedistriansmovementscript : MonoBehaviour
{
    public float speed;

    void Update()
    {
        transform.position += transform.forward * speed * Time.deltaTime;
    }
}
