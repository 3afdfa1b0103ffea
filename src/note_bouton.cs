/*
 * Rating button. The press plays the click sound when audio is on, starts the press animation and
 * arms valid. The release opens the app's store page unless the pointer left the button in
 * between, which OnMouseExit marks by resetting valid.
 */
using UnityEngine;

public class note_bouton : MonoBehaviour
{
	private string valid="pasok";
	private AudioSource son;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("audio")==1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip = GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;
			son.Play();
		}
		
		animation.Play("Menu1_clic");
		valid="ok";
	}
	
	void OnMouseUp()
	{
		animation.Play("Menu1_clic_finish");
		if (valid=="ok"){
			Application.OpenURL ("market://details?id=com.Cymelix.V3ck");
		}
	}

	void OnMouseExit(){
		valid="pasok";
	}
}
