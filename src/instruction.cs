/*
 * Menu button: on press it plays the click sound and press animation, and on release it loads the
 * Instructions scene, unless the pointer left the button in between.
 */
using UnityEngine;

public class instruction : MonoBehaviour {

	AudioSource son;
		string valid="pasok";
		// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
		void OnMouseDown() {
		
		
		if(PlayerPrefs.GetInt("audio")==1)
			{
				son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;		
				son.Play ();
			}
		
		
		animation.Play("Menu1_clic");
		valid="ok";
		}
		void OnMouseUp() {
			animation.Play ("Menu1_clic_finish");
			if(valid=="ok")
			{
				Application.LoadLevel("Instructions");
			}
		}
			void OnMouseExit() {
		valid="pasok";
		}
}
