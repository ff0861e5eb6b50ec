/*
 * Moves the dipper about its local x axis from PlayerPrefs keys "x" and "y" at 15 degrees per
 * second, holding it between about 291 and 29 degrees. ExcavatorSound is handled as it is for the
 * boom.
 */
using UnityEngine;

public class dipperRotation : MonoBehaviour
{
	public GameObject ExcavatorSound;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Raising needs x inside ±0.5, so a mostly sideways stick turns the cab instead. The band
        // test wraps through 0 because localEulerAngles is 0 to 360.
        if (PlayerPrefs.GetFloat("y") > 0 && PlayerPrefs.GetFloat("x") > -0.5 && PlayerPrefs.GetFloat("x") < 0.5)
        {
            if (transform.localEulerAngles.x < 30 || transform.localEulerAngles.x > 290)
            {
                transform.Rotate(new Vector3(-15 * Time.deltaTime, 0, 0));
				ExcavatorSound.SetActive (true);
            }
            if (transform.localEulerAngles.x >= 287)
            {
                if (transform.localEulerAngles.x <= 293)
                {
                    // Setting 291 keeps the angle inside the above-290 band. The move test then
                    // still passes on later frames, and the dipper holds at this limit.
                    transform.localEulerAngles = new Vector3(291, 0, 0);
                }
            }
        }
		if (PlayerPrefs.GetFloat ("y") == 0 && PlayerPrefs.GetFloat ("x") == 0 && PlayerPrefs.GetFloat ("y1") == 0 && PlayerPrefs.GetFloat ("x1") == 0) {
			ExcavatorSound.SetActive (false);
		}
        if (PlayerPrefs.GetFloat("y") < 0 && PlayerPrefs.GetFloat("x") > -0.5 && PlayerPrefs.GetFloat("x") < 0.5)
        {
            if (transform.localEulerAngles.x < 30 || transform.localEulerAngles.x > 290)
            {
                transform.Rotate(new Vector3(15 * Time.deltaTime, 0, 0));
				ExcavatorSound.SetActive (true);
            }
            if (transform.localEulerAngles.x >= 30)
            {
                if (transform.localEulerAngles.x <= 33)
                {
                    // This is the lower limit. A step that reaches 30 to 33 is pulled back to 29.
                    transform.localEulerAngles = new Vector3(29, 0, 0);
                }
            }
        }
        
    }
}
