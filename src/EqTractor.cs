/*
 * Switches which tractor attachment objects are active. The front tools (front_Bucket, front_Lift,
 * forks) and the rear tools (rear_Bucket, baffle, rear_Bucket_Wide, ticks) form two groups. Each
 * method activates one object and deactivates the rest of its group, leaving the other group as it
 * was. Most methods change nothing while appControl.Tractor_C_Bool is true.
 */
using UnityEngine;

public class EqTractor : MonoBehaviour
{
    public GameObject baffle;
    public GameObject forks;
    public GameObject front_Bucket;
    public GameObject front_Lift;
    public GameObject rear_Bucket;
    public GameObject rear_Bucket_Wide;
    public GameObject ticks;

    /// <summary>
    /// Read by each guarded method, so it must be assigned before those run, or the check throws
    /// instead of switching.
    /// </summary>
    public Appliances_control appControl;

    /// <summary>
    /// Picking a front tool hides the other two front tools, and the rear objects keep their state.
    /// </summary>
    public void Front_BucketON()
    {
        if (appControl.Tractor_C_Bool == false)
        {
            front_Bucket.SetActive(true);
            front_Lift.SetActive(false);
            forks.SetActive(false);
        }

    }
    public void Front_LiftON()
    {
        if (appControl.Tractor_C_Bool == false)
        {
            front_Bucket.SetActive(false);
            front_Lift.SetActive(true);
            forks.SetActive(false);
        }
    }
    public void ForksON()
    {
        if (appControl.Tractor_C_Bool == false)
        {
            front_Bucket.SetActive(false);
            front_Lift.SetActive(false);
            forks.SetActive(true);
        }
    }
    /// <summary>
    /// The chosen rear tool is shown and the other three rear objects are hidden.
    /// </summary>
    public void Rear_BucketON()
    {
        if (appControl.Tractor_C_Bool == false)
        {
            rear_Bucket.SetActive(true);
            baffle.SetActive(false);
            rear_Bucket_Wide.SetActive(false);
            ticks.SetActive(false);
        }
    }
    public void BaffleON()
    {
        if (appControl.Tractor_C_Bool == false)
        {
            rear_Bucket.SetActive(false);
            baffle.SetActive(true);
            rear_Bucket_Wide.SetActive(false);
            ticks.SetActive(false);
        }
    }
    public void Rear_Bucket_WideON()
    {
        rear_Bucket.SetActive(false);
        baffle.SetActive(false);
        rear_Bucket_Wide.SetActive(true);
        ticks.SetActive(false);
    }
    public void TicksON()
    {
        if (appControl.Tractor_C_Bool == false)
        {
            rear_Bucket.SetActive(false);
            baffle.SetActive(false);
            rear_Bucket_Wide.SetActive(false);
            ticks.SetActive(true);
        }
    }
}
