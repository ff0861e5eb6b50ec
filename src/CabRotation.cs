/*
 * Swings the cab about its local y axis at 15 degrees per second from PlayerPrefs keys "x" and
 * "y", with no angle limit. ExcavatorSound is handled the same way as on the other joints.
 */
using UnityEngine;

public class CabRotation : MonoBehaviour
{
	public GameObject ExcavatorSound;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turning needs y within ±0.5. A mostly vertical stick therefore drives the dipper instead
        // of the cab.
        if (PlayerPrefs.GetFloat("x") < 0 && PlayerPrefs.GetFloat("y") >= -0.5 && PlayerPrefs.GetFloat("y") <= 0.5)
        {
            transform.Rotate(new Vector3(0, -15 * Time.deltaTime, 0));
			ExcavatorSound.SetActive (true);
        }
		if (PlayerPrefs.GetFloat ("y") == 0 && PlayerPrefs.GetFloat ("x") == 0 && PlayerPrefs.GetFloat ("y1") == 0 && PlayerPrefs.GetFloat ("x1") == 0) {
			ExcavatorSound.SetActive (false);
		}
        if (PlayerPrefs.GetFloat("x") > 0 && PlayerPrefs.GetFloat("y") >= -0.5 && PlayerPrefs.GetFloat("y") <= 0.5)
        {
            transform.Rotate(new Vector3(0, 15 * Time.deltaTime, 0));
			ExcavatorSound.SetActive (true);
        }
    }
}
