using UnityEngine;

public class Gomme : MonoBehaviour {
	
	GameObject on;
	public static string gomme_actif = "false";
	GameObject couleur;
	Vector3 hauteur_max;
	AudioSource son;
	// Use this for initialization
	void Start () {
		
		// Static, so it survives scene loads; reset so each scene starts with the eraser off.
		gomme_actif = "false";
		if (Menu1.scale != 0f)
		{
			hauteur_max = new Vector3(collider2D.bounds.size.x, collider2D.bounds.size.y, 0);
			//et enfin au place le bouton à la bonne place
			Vector2 ancre = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
			// Puts the button's bottom edge on the screen's bottom edge; e.g. ancre.y -5, height 1
			// gives y -4.5, or with scale 2, -2.5 + 0.5 = -2.
			this.transform.position = new Vector3(0, ancre.y/Menu1.scale+(hauteur_max.y/2), this.transform.position.z);
		}
		else
		{
			hauteur_max = new Vector3(collider2D.bounds.size.x, collider2D.bounds.size.y, 0);
			//et enfin au place le bouton à la bonne place
			Vector2 ancre = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
			this.transform.position = new Vector3(0, ancre.y+(hauteur_max.y/2), this.transform.position.z);
			
		}
	}
	// Update is called once per frame
	void Update () {
		if (gomme_actif == "false")
		{
			GetComponent<SpriteRenderer>().sprite = Resources.Load("Couleur/Gomme", typeof(Sprite)) as Sprite;
		}
		// A hint forces the eraser off.
		if (hints.hint_actif == "true")
		{
			GetComponent<SpriteRenderer>().sprite = Resources.Load("Couleur/Gomme", typeof(Sprite)) as Sprite;
			gomme_actif = "false";
		}
	}
	
	void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("audio")==1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;
			son.Play();
		}
		if (hints.hint_actif == "true")
		{
			hints.hint_actif = "false";
		}
		//si je clique, la gomme est active ou pas
		on = GameObject.Find("/Background/Middleground/gomme");
		// Only the object at this exact path toggles; other objects with this script ignore the
		// click.
		if (gameObject == on)
		{
			if (gomme_actif == "false")
			{
				GetComponent<SpriteRenderer>().sprite = Resources.Load("Couleur/Gomme_on", typeof(Sprite)) as Sprite;
				gomme_actif = "true";
			}
			else
			{
				gomme_actif = "false";
				GetComponent<SpriteRenderer>().sprite = Resources.Load("Couleur/Gomme", typeof(Sprite)) as Sprite;
				////je selectionne la couleur noir pour dessiner lorsque j'ai fini avec la gomme
				//comme ca ca evite la confusion
				couleur = GameObject.Find("/Background/Middleground/Couleur");
				float i = 1;
				foreach (Transform child in couleur.transform)
				{
					
					// Sets both select, so its Update enlarges it, and selection, so the first
					// colour is picked as the eraser turns off.
					if (i==1)
					{
						//on sélectionne la premiere couleur. on update rapidement
						child.GetComponent<Choix_couleur>().select=child.name;
						child.GetComponent<Choix_couleur>().selection=child.name;
					}
					i++;
				}
			}
		}
	}
}
