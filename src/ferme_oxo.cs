/*
 * Same close behaviour: a click plays the close clip on Audio2 if audio is set to 1, then destroys
 * this object.
 */
using UnityEngine;

public class ferme_oxo : MonoBehaviour 
{

	private AudioSource son;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
	
	void OnMouseDown()
	{
		//on joue le son
		if(PlayerPrefs.GetInt("audio")==1)
		{
			// A missing audio key reads as 0, so no sound.
			son=GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundfermeoxo;
			son.Play();
		}

		Destroy(gameObject);
	}
}
