/*
 * On a mouse press, plays the closing clip through the shared Audio2 player when the saved audio
 * setting is 1, then destroys this object.
 */
using UnityEngine;

public class bulle_oxo_ferme : MonoBehaviour {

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
			son=GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundfermeoxo;
			son.Play();
		}

		// The object is removed whether or not a sound played.
		Destroy(gameObject);
	}
}
