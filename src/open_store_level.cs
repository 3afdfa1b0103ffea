/*
 * Store button used inside levels. The press plays the click sound when audio is on and enlarges
 * the button to full scale. The release shrinks it to 0.8 and loads the Store scene unless
 * OnMouseExit reset valid in between.
 */
using UnityEngine;

public class open_store_level : MonoBehaviour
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
		
		transform.localScale = new Vector3(1,1,1);
		valid="ok";
	}
	
	void OnMouseUp()
	{
		transform.localScale = new Vector3(0.8f,0.8f,0.8f);
		if (valid=="ok"){
			Application.LoadLevel("Store");
		}
	}

	void OnMouseExit(){
		valid="pasok";
	}
}
