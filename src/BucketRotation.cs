/*
 * Curls the bucket about its local x axis from "x1" and "y1" at 25 degrees per second, between
 * about 301 and 69 degrees. When the bucket is loaded and reaches the outer limit, it dumps. Load
 * state passes through PlayerPrefs. "MudActive" is 1 when loaded, 0 after the dump and 2 once the
 * dust delay ends. "Triggered" is set when the bucket enters a "MudDetection" trigger, and it
 * decides whether the dump also fills the truck and shows the path.
 */
using UnityEngine;
using System.Collections;

public class BucketRotation : MonoBehaviour
{
	public GameObject ExcavatorSound;
	public GameObject MudImage;
	public GameObject dustParticles;
	public GameObject MudOnTruck;
	public GameObject Path;
	public GameObject EndPoint;
	public GameObject RCCCanvas;
	public GameObject JoyStick;
	public GameObject JoysticCamera;
	public GameObject MainCamera;

	[HideInInspector]
	public GameObject hudCameraObj;

    // Use this for initialization
    void Start()
    {
		// Find returns null when no object has this name. Triggered is reset because PlayerPrefs
		// keeps values between sessions.
		hudCameraObj = GameObject.Find("Hud Camera");
		PlayerPrefs.SetInt("Triggered", 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Here the y1 band is -0.5 to 0.6, unlike the symmetric bands of the other joints.
        if (PlayerPrefs.GetFloat("x1") < 0 && PlayerPrefs.GetFloat("y1") >= -0.5 && PlayerPrefs.GetFloat("y1") <= 0.6)
        {
            if (transform.localEulerAngles.x < 70 || transform.localEulerAngles.x > 300)
            {
                transform.Rotate(-25 * Time.deltaTime, 0, 0);
				ExcavatorSound.SetActive (true);
            }
            if (transform.localEulerAngles.x >= 297)
            {
                if (transform.localEulerAngles.x <= 303)
                {
                    transform.localEulerAngles = new Vector3(301, 0, 0);
					// The dump runs only at the snapped 301 position. MudActive is set to 0 at the
					// end so the dump does not fire again on later frames while the bucket rests
					// there.
					if (PlayerPrefs.GetInt("MudActive") == 1) {
						if (PlayerPrefs.GetInt("Triggered") == 1) {
							Debug.Log ("IsMudPicked");
							MudOnTruck.SetActive (true);
							PlayerPrefs.SetInt ("VehicleSwitch", 1);
							Path.SetActive (true);
							EndPoint.SetActive (true);
						}
						MudImage.SetActive (false);
						Debug.Log ("full out");
						dustParticles.SetActive (true);
						StartCoroutine ("Delay");
						PlayerPrefs.SetInt ("MudActive", 0);
					}
                }
            }
        }
                if (PlayerPrefs.GetFloat("y") == 0 && PlayerPrefs.GetFloat("x") == 0 && PlayerPrefs.GetFloat("y1") == 0 && PlayerPrefs.GetFloat("x1") == 0)
        {
            ExcavatorSound.SetActive(false);
        }
        if (PlayerPrefs.GetFloat("x1") > 0 && PlayerPrefs.GetFloat("y1") >= -0.5 && PlayerPrefs.GetFloat("y1") <= 0.6)
        {
            if (transform.localEulerAngles.x < 70 || transform.localEulerAngles.x > 300)
            {
                transform.Rotate(25 * Time.deltaTime, 0, 0);
				ExcavatorSound.SetActive (true);
            }
            if (transform.localEulerAngles.x >= 70)
            {
                if (transform.localEulerAngles.x <= 73)
                {
                    transform.localEulerAngles = new Vector3(69, 0, 0);
                }
            }
        }
    }

	IEnumerator Delay()
	{


		// After two seconds the dust stops and MudActive becomes 2, not 0.
		yield return new WaitForSeconds (2);
		dustParticles.SetActive(false);
		PlayerPrefs.SetInt("MudActive", 2);
		StopCoroutine ("Delay");

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "MudDetection") {
			Debug.Log ("Pre Detect");
			PlayerPrefs.SetInt ("Triggered", 1);
			Debug.Log ("Pre Detect");

			MudOnTruck.SetActive (true);
			JoyStick.SetActive (false);
			MainCamera.SetActive (true);
			JoysticCamera.SetActive (false);
			RCCCanvas.SetActive (true);
		}


	}

}
