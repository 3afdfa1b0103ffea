/*
 * Acts as a credits link button: pressing swaps the on and off sprites, plays the click sound when
 * the audio preference is 1, and arms valid; releasing restores the sprites and opens a fixed web
 * address only while armed.
 */
using UnityEngine;

public class lienGoogle : MonoBehaviour {

	GameObject google_on ;
	GameObject google_off ;
	AudioSource son ;
	string valid ="pasok";
	// Use this for initialization
	void Start () {	
		google_on = GameObject.Find("Google_on_credits");
		google_off = GameObject.Find("Google_off_credits");
		}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown() {
		if(PlayerPrefs.GetInt("audio")==1){
			son =GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip = GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;	
			son.Play();
		}
		google_on.renderer.enabled = true;
		google_off.renderer.enabled = false;
		valid ="ok";
	}
	void OnMouseUp() {
		google_on.renderer.enabled = false;
		google_off.renderer.enabled = true;
		if (valid =="ok"){
			Application.OpenURL("https://plus.google.com/u/0/000000000000000000000/posts");
		}
	}
	void OnMouseExit() {
		
		// Leaving the object disarms valid, so a release after dragging away opens nothing.
		valid = "pasok";
	}
	}
