/*
 * Works as a credits link button: a press shows the on sprite, plays the click when the audio
 * preference equals 1 and arms valid, and a release shows the off sprite and opens the address
 * only if still armed.
 */
using UnityEngine;

public class lienTwitt : MonoBehaviour {

	GameObject twitt_on ;
	GameObject twitt_off ;
	AudioSource son ;
	string valid ="pasok";

	// Use this for initialization
	void Start () {	
		twitt_on = GameObject.Find("Twitt_on_credits");
		twitt_off = GameObject.Find("Twitt_off_credits");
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
		twitt_on.renderer.enabled = true;
		twitt_off.renderer.enabled = false;
		valid ="ok";
	}
	void OnMouseUp() {
		twitt_on.renderer.enabled = false;
		twitt_off.renderer.enabled = true;
		if (valid =="ok"){
			Application.OpenURL("https://twitter.com/example_studio");
		}
	}
	void OnMouseExit() {
		
		// Moving the pointer off the object disarms valid until the next press.
		valid = "pasok";
	}
	}
