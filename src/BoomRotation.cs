/*
 * Tilts the boom about its local x axis at 15 degrees per second. It reads PlayerPrefs keys "x1"
 * and "y1" every frame and holds the angle between about 341 and 29 degrees. ExcavatorSound stays
 * on while the boom moves and goes off only when "x", "y", "x1" and "y1" all read exactly zero.
 */
using UnityEngine;

public class BoomRotation : MonoBehaviour
{
	public GameObject ExcavatorSound;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Lifting needs y1 above zero with x1 inside ±0.5. localEulerAngles returns 0 to 360, so
        // the allowed band, below 30 or above 340, wraps through 0.
        if (PlayerPrefs.GetFloat("y1") > 0 && PlayerPrefs.GetFloat("x1") > -0.5 && PlayerPrefs.GetFloat("x1") < 0.5)
        {
            if (transform.localEulerAngles.x < 30 || transform.localEulerAngles.x > 340)
            {
                transform.Rotate(new Vector3(-15 * Time.deltaTime, 0, 0));
				ExcavatorSound.SetActive (true);
            }
            if (transform.localEulerAngles.x >= 337)
            {
                if (transform.localEulerAngles.x <= 343)
                {
                    // Snapping to 341 keeps the angle inside the above-340 band. The move test
                    // then still passes on later frames, so the boom holds at this limit.
                    transform.localEulerAngles = new Vector3(341, 0, 0);
                }
            }
        }
		if (PlayerPrefs.GetFloat ("y") == 0 && PlayerPrefs.GetFloat ("x") == 0 && PlayerPrefs.GetFloat ("y1") == 0 && PlayerPrefs.GetFloat ("x1") == 0) {
			ExcavatorSound.SetActive (false);
		}
        if (PlayerPrefs.GetFloat("y1") < 0 && PlayerPrefs.GetFloat("x1") > -0.5 && PlayerPrefs.GetFloat("x1") < 0.5)
        {
            if (transform.localEulerAngles.x < 30 || transform.localEulerAngles.x > 340)
            {
                transform.Rotate(new Vector3(15 * Time.deltaTime, 0, 0));
				ExcavatorSound.SetActive (true);
            }
            if (transform.localEulerAngles.x >= 30)
            {
                if (transform.localEulerAngles.x <= 33)
                {
                    // This is the lower limit. A 15 degrees per second step that reaches 30 to 33
                    // is pulled back to 29.
                    transform.localEulerAngles = new Vector3(29, 0, 0);
                }
            }
        }
        
    }
}
