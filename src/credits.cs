using UnityEngine;

/// <summary>
/// This button loads the Credits scene only when the press both starts and ends on it.
/// </summary>
public class credits : MonoBehaviour 
{
	//son
	private AudioSource son;
	/// <summary>
	/// The value "ok" means a press began on this button and has not left it yet.
	/// </summary>
	private string valid="pasok";
	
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
			son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;
			son.Play();
		}

		//on declenche l'animation
		animation.Play("Menu1_clic");
		
		valid="ok";
	}
	
	void OnMouseUp()
	{
		//on termine l'animation
		animation.Play("Menu1_clic_finish");

		// A drag off the button sets valid back via OnMouseExit, so releasing elsewhere cancels
		// the scene change.
		if(valid=="ok")
		{
			//on change de scène
			Application.LoadLevel("Credits");
		}

	}
	
	void OnMouseExit()
	{
		// Leaving the button cancels the pending scene change.
		valid="pasok";
	}

}
