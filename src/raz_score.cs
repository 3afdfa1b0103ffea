/*
 * Drives a reset-scores prompt from three clickable objects that share this script: the reset
 * button, a yes and a no. Clicks set string flags that Update applies on the next frame. It swaps
 * the reset label for the two confirm labels or back, and turns colliders on and off so only the
 * visible choice takes clicks. Yes also deletes the saved level keys of each category under Panel
 * and reloads Menu1.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class raz_score : MonoBehaviour {
	
	GameObject raz;
	GameObject razno;
	GameObject razyes;
	Vector3 hauteur_max;
	AudioSource son;
	
	/// <summary>
	/// Set to "true" by a click and read once by Update, which clears it after applying the change.
	/// </summary>
	string affiche_confirm = "false";
	string cache_confirm = "false";
		
	void Start() {
	
		raz = GameObject.Find("/Background/reset_menu1_5");
		
		// Only the reset button is moved; the same script on the yes and no objects keeps their
		// positions.
		if (gameObject == raz) 
		{
			hauteur_max = new Vector3(0, collider2D.bounds.size.y, 0);
			Vector3 ancre = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
			transform.position = new Vector3(transform.position.x, ancre.y + hauteur_max.y / 2, transform.position.z);
		}
	}
	
	
	void Update () {
	
		// On affiche le texte
		
		if (affiche_confirm == "true") 
		{
		
			// On affiche le texte pour confirmer l'action de remettre à 0
				
			GameObject.Find("Reset").GetComponent<Text>().enabled = false;
			GameObject.Find("reset_menu1_5").collider2D.enabled = false;
			
			
			// On affiche le texte oui
				
			string name1 = GameObject.Find("Global").GetComponent<Global>().ReadValue("confirm_oui");
				
			// Label text is looked up through Global.ReadValue each time the prompt opens.
			GameObject.Find("Confirm_oui").GetComponent<Text>().text = name1;
				
			GameObject.Find("Confirm_oui").GetComponent<Text>().enabled = true;
			GameObject.Find("Object_text_confirm_oui").collider2D.enabled = true;
			
			
			// On affiche le texte non
				
			string name2 = GameObject.Find("Global").GetComponent<Global>().ReadValue("confirm_non");
				
			GameObject.Find("Confirm_non").GetComponent<Text>().text = name2;
				
			GameObject.Find("Confirm_non").GetComponent<Text>().enabled = true;
			GameObject.Find("Object_text_confirm_non").collider2D.enabled = true;
			
			
			affiche_confirm = "false";
		}
		
		// On cache le texte
		
		if (cache_confirm == "true") 
		{
				
			// On cache le texte pour confirmer l'action de remettre à 0
				
			GameObject.Find("Reset").GetComponent<Text>().enabled = true;
			GameObject.Find("reset_menu1_5").collider2D.enabled = true;
				
				
			// On cache le texte oui
				
			GameObject.Find("Confirm_oui").GetComponent<Text>().enabled = false;
			GameObject.Find("Object_text_confirm_oui").collider2D.enabled = false;
			
			
			// On cache le texte non
				
			GameObject.Find("Confirm_non").GetComponent<Text>().enabled = false;
			GameObject.Find("Object_text_confirm_non").collider2D.enabled = false;

			cache_confirm = "false";
		}
	
	}
	
	void OnMouseDown() {
		if (PlayerPrefs.GetInt("audio") == 1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip = (GameObject.Find("Audio2").GetComponent("sound2") as sound2).soundbouton;
			son.Play();
		}
		// Each click finds the three objects again and compares them with its own object to learn
		// which role it plays.
		raz = GameObject.Find("/Background/reset_menu1_5");
		
		razno = GameObject.Find("Object_text_confirm_non");
		
		razyes = GameObject.Find("Object_text_confirm_oui");
		
		// bouton reset score
		
		if (gameObject == raz) 
		{
			affiche_confirm = "true";
		}
		
		if (gameObject == razno) 
		{
			cache_confirm = "true";
		}
		
		if (gameObject == razyes) 
		{
			cache_confirm = "true";
		
			GameObject canvas = GameObject.Find("Panel");
			
			foreach (Transform categorie in canvas.transform) 
			{
				
				string nom_categorie = categorie.name;
				
				// A child named like "Cat_pack1" gives the key pack1, which also indexes
				// Menu1_5.nombre_level_categorie; a name with no underscore leaves cat[1] out of
				// range.
				string[] cat = nom_categorie.Split('_');
				
				int number = (int)Menu1_5.nombre_level_categorie[cat[1]];
				
				
				// recupere le nombre de level \u00e0 \u00eatre mis \u00e0 0
					
				for (float y = 0; y <= number; y++)
				{
					// y runs from 0 to the level count inclusive, so with 3 levels the keys
					// pack1Niveau0 to pack1Niveau3 are removed; a whole-number float prints
					// without decimals.
					if (PlayerPrefs.HasKey(cat[1] + "Niveau" + y))
					{
						PlayerPrefs.DeleteKey(cat[1] + "Niveau" + y);
					}
				}

			}	
			
			Application.LoadLevel("Menu1.5");
		}
	}
}
