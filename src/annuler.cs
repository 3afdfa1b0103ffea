/*
 * Turns this sprite into an undo button that deletes the most recently added line under the Valid
 * object and clears its entries in Resultat. Start anchors the button near the lower-left of the
 * view. OnMouseDown swaps in the pressed sprite and arms the valid flag. OnMouseExit disarms it,
 * so a press dragged off the button undoes nothing.
 */
using UnityEngine;

public class annuler : MonoBehaviour {
	
	
	Vector3 hauteur_max;
	GameObject dernier_trait;
	string name_dernier_trait;
	AudioSource son;
	string valid = "pasok";

	// Use this for initialization
	void Start () {
		// A nonzero Menu1.scale divides the corner coordinates. For example, with corner (-4,-6),
		// scale 2 and a 2x1 collider, x = (-4/2 + 1)/2 = -0.5 and y = -6/2 + 0.5 = -2.5.
		if (Menu1.scale != 0) {
			hauteur_max.x = collider2D.bounds.size.x;
			hauteur_max.y = collider2D.bounds.size.y;
			hauteur_max.z = 0f;
			// Screen point (0,0) at depth 1 gives the lower-left corner of the view in world
			// units.
			Vector3 b = Camera.main.ScreenToWorldPoint (new Vector3 (0, 0, 1));
			transform.position = new Vector3 (0f + (b.x / Menu1.scale +  hauteur_max.x/2f ) / 2f, b.y / Menu1.scale + hauteur_max.y/2f , transform.position.z);
		} else {
			hauteur_max.x = collider2D.bounds.size.x;
			hauteur_max.y = collider2D.bounds.size.y;
			hauteur_max.z = 0f;
			Vector3 b = Camera.main.ScreenToWorldPoint (new Vector3 (0, 0, 1));
			transform.position = new Vector3 (0f + (b.x + hauteur_max.x /2f ) / 2f, b.y + hauteur_max.y /2f , transform.position.z);
		}
	
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown() {	 
			
		if (PlayerPrefs.GetInt ("audio") == 1) {
			son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
			son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundbouton;
			son.Play ();
		}
		GetComponent<SpriteRenderer>().sprite = Resources.Load("background/Level/Annuler_on", typeof(Sprite)) as Sprite;
		valid = "ok";
		
	}
	
	void OnMouseUp() {
		
		GetComponent<SpriteRenderer>().sprite = Resources.Load("background/Level/Annuler", typeof(Sprite)) as Sprite;
		
		// This is "ok" only when the press began here and the pointer never left.
		if (valid == "ok")  {	
			
			
			GameObject gm_valid = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Valid");
			// Only the last child survives the loop, so this picks the most recently added line;
			// with no children no entry is cleared.
			name_dernier_trait = string.Empty;
			foreach(Transform child in gm_valid.transform){
				dernier_trait = child.gameObject;
				name_dernier_trait = child.GetComponent<ligne>().axe;
			}
			
			Destroy (dernier_trait);
			GameObject gms_resultat = GameObject.Find ("/Scripts/Resultat");
			float longueur = gms_resultat.GetComponent<Resultat> ().resultat.Length;
			for (int i = 0; i < longueur; i++) {
				char[] delimit = { ',' };
				// Compares the first comma-separated field of each entry with the removed line's
				// axe; for example, "A,3" is cleared when axe is "A".
				if (gms_resultat.GetComponent<Resultat> ().resultatjoueur [i].Split (delimit) [0] == name_dernier_trait) {
					gms_resultat.GetComponent<Resultat> ().resultatjoueur [i] = string.Empty;
				}
			}
			gms_resultat.GetComponent<Resultat> ().parfait = "false";		
		}
	}

	void OnMouseExit() {
		valid = "pasok";
	}
}
