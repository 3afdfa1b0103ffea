/*
 * Store button. The press plays the click sound when audio is on, animates the button and arms
 * valid. The release loads the Store scene only if the pointer stayed on the button, since
 * OnMouseExit resets valid.
 */
using UnityEngine;

public class open_store : MonoBehaviour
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
			Application.LoadLevel("Store");
		}
	}

	void OnMouseExit(){
		valid="pasok";
	}
}
