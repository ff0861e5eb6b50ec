/*
 * Loads the bucket when it enters a "MudLarge" trigger. It shows the mud and dust, hides the snow
 * and sets "MudActive" to 1 for the bucket's dump step. After four seconds it hides the dust and
 * SnowFountain.
 */
using UnityEngine;
using System.Collections;

public class MudCollider : MonoBehaviour
{

	public GameObject DustParticles, MudImage, SnowFountain, Snow;



	// Use this for initialization
	void Start()
	{

		PlayerPrefs.SetInt("MudActive", 0);

	}

	// Update is called once per frame
	void Update()
	{

	}


	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "MudLarge")
		{
			Debug.Log("Bucket");
			DustParticles.SetActive(true);
			MudImage.SetActive(true);
			Snow.SetActive(false);
			PlayerPrefs.SetInt("MudActive", 1);
			StartCoroutine("Delay");

		}



	}
	IEnumerator Delay()
	{


		yield return new WaitForSeconds(4);
		DustParticles.SetActive(false);
		SnowFountain.SetActive(false);
		StopCoroutine("Delay");

	}



}
