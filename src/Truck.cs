/*
 * Drives a truck's tipping ladle and hinged cover from CF2Input keys and keeps two piston
 * transforms aimed at each other. The ladle angle is kept in myRotation_Ladle and written to the
 * transform on each step. The cover eases toward a target rotation that each key press flips.
 * Because of ExecuteInEditMode, Update and LateUpdate also run in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Truck : MonoBehaviour
{
    
	public  Transform cover;
	public  KeyCode key_cover;
	public  float  angelFB_cover;
	/// <summary>
	/// With the factor of 10 in Update, the cover closes 3 × deltaTime of its remaining angle each
	/// frame, which is about 5% at 60 fps.
	/// </summary>
	private float smooth=0.3F;
    private Quaternion tRotation_cover;
	private bool coverAtStart=true;
	
	
	public  Transform Piston1,Piston2;
	public  Transform Ladle;
	public  KeyCode KeyFOR_Ladle;
	public  KeyCode KeyAB_Ladle;
	public  KeyCode KeyBAK_Ladle;
	public  float speedRear_Ladle=10;
	public  float minValue_Ladle=0;
	public  float maxValue_Ladle=1000;
	/// <summary>
	/// The angle is kept separate from the transform so that Clamp works on the unwrapped value,
	/// not on the 0 to 360 angle that Unity reads back.
	/// </summary>
	private Vector3 myRotation_Ladle;
	//Axis angle states
	public  enum RotAxis_Ladle{ XAxis,YAxis,ZAxis}
	public  RotAxis_Ladle  myRotAxis_Ladle=RotAxis_Ladle.XAxis;
    public  AudioSource audioSourceLod;    
	
	
	void  Start (){
		myRotation_Ladle = Ladle.localEulerAngles;
		tRotation_cover = cover.transform.localRotation;
	}
	
    void  Update (){
    	
		// If KeyAB_Ladle and both direction keys are held, Ladleup and Ladledowen both run in the
		// same frame. They cancel out unless a clamp bound is hit.
		if(ControlFreak2.CF2Input.GetKey(KeyAB_Ladle)&&ControlFreak2.CF2Input.GetKey(KeyFOR_Ladle)){
			Ladleup ();
			audioSourceLod.pitch=1.35f;
		    audioSourceLod.volume=0.42f;
		}else if(ControlFreak2.CF2Input.GetKeyUp(KeyAB_Ladle)){
            audioSourceLod.pitch=1;
		    audioSourceLod.volume=0.18f;
		}
		
        if(ControlFreak2.CF2Input.GetKey(KeyAB_Ladle)&&ControlFreak2.CF2Input.GetKey(KeyBAK_Ladle)){
            Ladledowen();
			audioSourceLod.pitch=1.35f;
		    audioSourceLod.volume=0.42f;
		}
		
		
		// coverAtStart alternates, so successive presses turn the target by +angelFB_cover and
		// then by -angelFB_cover about Vector3.left, which brings it back to the start.
		if(ControlFreak2.CF2Input.GetKeyDown(key_cover) && coverAtStart){
            tRotation_cover *= Quaternion.AngleAxis(angelFB_cover, Vector3.left);
			coverAtStart=false;
		}else if(ControlFreak2.CF2Input.GetKeyDown(key_cover) && !coverAtStart){
            tRotation_cover *= Quaternion.AngleAxis(-angelFB_cover, Vector3.left);
			coverAtStart=true;
		}
        cover.transform.localRotation = Quaternion.Lerp(cover.transform.localRotation, tRotation_cover, 10f* smooth * Time.deltaTime);
       
    }
	
	void  LateUpdate (){
		// LateUpdate runs after Update, so LookAt sees transforms already moved this frame. It is
		// skipped if either piston is unassigned.
		if (Piston1!=null&&Piston2!=null) {
			Piston1.LookAt (Piston2.position, Piston1.up);
			Piston2.LookAt (Piston1.position, Piston2.up);
		}

    }
	
	public void Ladleup(){

		switch(myRotAxis_Ladle)
		{
		case RotAxis_Ladle.XAxis:
			// For example, speedRear_Ladle 10 at deltaTime 0.02 adds 0.2 degrees per frame, and
			// the angle stops at maxValue_Ladle.
			myRotation_Ladle.x = Mathf.Clamp(myRotation_Ladle.x + speedRear_Ladle * Time.deltaTime, minValue_Ladle, maxValue_Ladle);
			break;
		case RotAxis_Ladle.YAxis:
			myRotation_Ladle.y = Mathf.Clamp(myRotation_Ladle.y + speedRear_Ladle * Time.deltaTime, minValue_Ladle, maxValue_Ladle);
			break;
		case RotAxis_Ladle.ZAxis:
			myRotation_Ladle.z = Mathf.Clamp(myRotation_Ladle.z + speedRear_Ladle * Time.deltaTime, minValue_Ladle, maxValue_Ladle);
			break;
		}
		Ladle.transform.localRotation = Quaternion.Euler(myRotation_Ladle);
	}
	
	public void Ladledowen(){

		switch (myRotAxis_Ladle)
		{
		case RotAxis_Ladle.XAxis:
			myRotation_Ladle.x = Mathf.Clamp(myRotation_Ladle.x - speedRear_Ladle * Time.deltaTime, minValue_Ladle, maxValue_Ladle);
			break;
		case RotAxis_Ladle.YAxis:
			myRotation_Ladle.y = Mathf.Clamp(myRotation_Ladle.y - speedRear_Ladle * Time.deltaTime, minValue_Ladle, maxValue_Ladle);
			break;
		case RotAxis_Ladle.ZAxis:
			myRotation_Ladle.z = Mathf.Clamp(myRotation_Ladle.z - speedRear_Ladle * Time.deltaTime, minValue_Ladle, maxValue_Ladle);
			break;
		}
		Ladle.transform.localRotation = Quaternion.Euler(myRotation_Ladle);
	}
	
}
