/*
 * Back button that sits with its lower edge on the bottom of the screen. It returns to the Menu1.5
 * scene when clicked, after the click sound if audio is on, or while the Escape key is held.
 */
using UnityEngine;

public class retour_menu1_5 : MonoBehaviour {
	
	Vector3 hauteur_max; 
	
	AudioSource son;
	
	void Start() {
	
		hauteur_max = new Vector3(0, collider2D.bounds.size.y, 0);
		Vector3 ancre = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
		transform.position = new Vector3(transform.position.x, ancre.y + hauteur_max.y / 2, transform.position.z);
	}
	
	
	void Update () 
	{
		
		// actions sur le bouton "echap" du phone
		if(Input.GetKey(KeyCode.Escape)) {
		
			Application.LoadLevel("Menu1.5");
		}
	
	
	}
	
	void OnMouseDown() {
		if (PlayerPrefs.GetInt("audio") == 1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip = (GameObject.Find("Audio2").GetComponent("sound2") as sound2).soundbouton;
			son.Play();
		}
		
		Application.LoadLevel("Menu1.5");
	}
}
