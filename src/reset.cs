/*
 * Handles a press-and-release button used both as the in-level Reset and as a Reset(Clone) in a
 * score pop-up. A press swaps in the pressed sprite, enlarges and whitens the label and arms
 * clicvalid. Leaving the object disarms it, and release restores the look and acts only when still
 * armed. The in-level reset clears validated inputs, the player's unlocked answers and the win
 * state, and restarts the timer. The pop-up version clears Resultat.score, calls
 * ads.ShowInterstitial and reloads the current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class reset : MonoBehaviour {

	GameObject valid;
	GameObject verrouille;
	GameObject resultat;
	GameObject finish;
	GameObject resetfinish;
	
	float position;
	
	/// <summary>
	/// "ok" only between a press and a release that stays on the object; OnMouseExit sets it back
	/// to "pasok".
	/// </summary>
	string clicvalid = "pasok";
	
	string axe = "";
	
	// on efface le resultat sauf s'il a ete valide
	
	string efface = "oui";
	
	Vector3 hauteur_max; 
	Vector3 hauteur_max2; 
	AudioSource son;
	
	void Start() {
		
	}

	void Update() {
		
	}
	
	
	void OnMouseDown() {
		if (PlayerPrefs.GetInt("audio") == 1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip = (GameObject.Find("Audio2").GetComponent("sound2") as sound2).soundbouton;
			son.Play();
		}
		
		
		GetComponent<SpriteRenderer>().sprite = Resources.Load("background/Level/Annuler_on", typeof(Sprite)) as Sprite;
		
		// reset
		
		if (GameObject.Find("Reset")) {
			GameObject.Find("Reset/Object_text/Text").GetComponent<Text>().color = new Color(1, 1, 1);
			GameObject.Find("Reset/Object_text/Text").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		}
		
		
		if (GameObject.Find("Reset(Clone)")) {
			GameObject.Find("Reset(Clone)/Object_text/Text").GetComponent<Text>().color = new Color(1, 1, 1);
			GameObject.Find("Reset(Clone)/Object_text/Text").transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		}
		
		clicvalid = "ok";
	}
	
	void OnMouseUp() {
		
		// Release restores the normal sprite whether or not the click counts.
		GetComponent<SpriteRenderer>().sprite = Resources.Load("background/Level/Annuler", typeof(Sprite)) as Sprite;
		
		// reset
		if (gameObject == GameObject.Find("Reset")) {
			
			GameObject.Find("Reset/Object_text/Text").GetComponent<Text>().color = new Color(0.6392157f, 0.6392157f, 0.6392157f);
			GameObject.Find("Reset/Object_text/Text").transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			
			// On supprime tout les inputs de validation
				
			if (clicvalid == "ok") 
			{
				valid = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Valid");
				foreach (Transform valide in valid.transform) 
				{
					Destroy(valide.gameObject);
				}
				
				// On remet le parfait a true
				
				resultat = GameObject.Find("/Scripts/Resultat");
				
				resultat.GetComponent<Resultat>().parfait = "true";
				
				// On efface le resultat du joueur
				
				float longueur = resultat.GetComponent<Resultat>().resultatjoueur.Length;
				
				for (int i = 0; i < longueur; i++) {
					
					verrouille = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
					foreach (Transform verrou in verrouille.transform) 
					{
						axe = verrou.GetComponent<ligne>().axe;
											
						// An entry's first comma field is compared with each locked line's axe. A
						// match, such as an entry "A2,..." with a locked line whose axe is A2,
						// keeps the entry; an entry without a match is emptied.
						if (axe == resultat.GetComponent<Resultat>().resultatjoueur[i].Split(',')[0])
						{
							efface = "non";
						}
					}
					
					if (efface == "oui") 
					{
						resultat.GetComponent<Resultat>().resultatjoueur[i] = "";
					}
					
					
					// resultat validation
					
					resultat.GetComponent<Resultat>().validation[i] = 0;

					// efface is a field, so it must be set back to "oui" before the next entry, or
					// one kept entry would keep every later one too.
					efface = "oui";
				}
				
				
				// resret gagne et perd
					
				resultat.GetComponent<Resultat>().gagne = "false";
				resultat.GetComponent<Resultat>().perd = "true";
				
				
				// On remet le temps a 0
				
				GameObject.Find("Text_temps").GetComponent<Text>().text = "00 : 00";
				GameObject.Find("Global").GetComponent<Global>().start_timer = Time.time - 2;
			}
		} else {
			// Reached by any object other than the one found as Reset, which here is the pop-up's
			// clone.
			GameObject.Find("Reset(Clone)/Object_text/Text").GetComponent<Text>().color = new Color(0.6392157f, 0.6392157f, 0.6392157f);
			GameObject.Find("Reset(Clone)/Object_text/Text").transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			
			
			
			// reset pop up score
			
			if (clicvalid == "ok") 
			{
				Resultat.score = "false";
				ads.ShowInterstitial();
				Application.LoadLevel(Application.loadedLevel);
				
			}
		}
	}
	
	void OnMouseExit() {
		
		clicvalid = "pasok";
	}
}
