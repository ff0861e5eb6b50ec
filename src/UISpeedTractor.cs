/*
 * Turns a speedometer needle about z through the static ShowSpeed, mapping a speed between min and
 * max onto 117.7 to -83.3 degrees.
 */
using UnityEngine;


public class UISpeedTractor : MonoBehaviour
{
    
    //旋转最小值(转速小时)和最大值(转速大时)
    static float minSpeedAngle = 117.7f;
    static float maxSpeedAngle = -83.3f;
    static UISpeedTractor thisSpeed;

     void Start()
    {
        thisSpeed = this;
    }
    
	/// <summary>
	///用来将速度小表(旋转)
	/// </summary>
	/// <param name="speed">速度表指针旋转的water_speed_rcc.gearSpeed</param>
	/// <param name="min">water_speed_rcc.maxbackTorque, </param>
	/// <param name="max">water_speed_rcc.maxTorque</param>
	public static  void ShowSpeed(float speed, float min, float max)
    {
        // InverseLerp clamps to 0 to 1. For example, min 0, max 100 and speed 50 give 0.5 and an
        // angle of 17.2. Start must have set thisSpeed before this is called.
        float angle = Mathf.Lerp(minSpeedAngle, maxSpeedAngle, Mathf.InverseLerp(min, max, speed));
        thisSpeed.transform.localEulerAngles = new Vector3(0, 0, angle);

    }
    
}
