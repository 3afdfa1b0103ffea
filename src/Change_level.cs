using UnityEngine;

/// <summary>
/// Navigation arrow for levels: pressing swaps in the "on" sprite, and releasing restores it and
/// loads the next or previous level of the current category.
/// </summary>
public class Change_level : MonoBehaviour {
	GameObject flechesuivant;
	GameObject flecheprecedent;
	GameObject flechesuivantfinish;
	int numero;
	string nom;
	public int nombre_level_spe;
	string num;
	AudioSource son;
	string pack="non";
	string clicvalid="pasok";
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){//si je clique sur le gameobject
		if (PlayerPrefs.GetInt("audio")==1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;
			son.Play();
		}
		flechesuivant = GameObject.Find("Droite_level");// je prend les fleche dans l'hierarchie
		flecheprecedent = GameObject.Find("Gauche_level");
		if (gameObject == flechesuivant)
		{
			this.GetComponent<SpriteRenderer>().sprite = Resources.Load("background/Level/Droite_on_level", typeof(Sprite)) as Sprite;
		}
		if (gameObject == flecheprecedent)
		{
			this.GetComponent<SpriteRenderer>().sprite = Resources.Load("background/Level/Gauche_on_level", typeof(Sprite)) as Sprite;
		}
		clicvalid="ok";
	}
	void OnMouseUp(){//si je clique sur le gameobject
		flechesuivant = GameObject.Find("Droite_level");// je prend les fleche dans l'hierarchie
		flecheprecedent = GameObject.Find("Gauche_level");
		if (gameObject == flechesuivant)
		{
			this.GetComponent<SpriteRenderer>().sprite = Resources.Load("background/Level/Droite_level", typeof(Sprite)) as Sprite;
		}
		if (gameObject == flecheprecedent)
		{
			this.GetComponent<SpriteRenderer>().sprite = Resources.Load("background/Level/Gauche_level", typeof(Sprite)) as Sprite;
		}
		//je recupère le numero du niveau suivant ou precedent pour pouvoir charger la scène avec le nom adapté (par exemple si je suis level1 et que je clique sur fleche de droite, je charge level2, si dernier niveau je charge menu)
		num = string.Empty;
		// The character right after each 'k' is skipped, and every other digit is concatenated;
		// e.g. "pack1Niveau12" gives "12". pack is a field, so its state carries into the next
		// call.
		foreach (char c in Application.loadedLevelName)
		{
			if (pack=="non")
			{
				if (char.IsDigit(c))
					num = num + c;
			}
			else
			{
				pack="non";
			}
			if (c=='k'){pack="oui";}
		}
		// Throws FormatException if the scene name has no counted digit.
		numero = int.Parse(num);
		string cat = PlayerPrefs.GetString("menu_cat");
		// Set on press and cleared on exit, so releasing after dragging off the arrow changes
		// nothing.
		if (clicvalid=="ok")
		{
			// On the category's last level the right arrow returns to Menu2; on level 1 the left
			// arrow does the same.
			if (gameObject == flechesuivant)
			{
				
				//prend le nombre de niveau de la categorie
				if (numero < (int)Menu1_5.nombre_level_categorie[cat])
				{
					numero = numero + 1;
					// The interstitial shows only when moving between levels, not when going back
					// to the menu.
					ads.ShowInterstitial();
					Application.LoadLevel(cat+"Niveau" + numero);
				}
				else
				{
					Application.LoadLevel("Menu2");
				}
			}
			if (gameObject == flecheprecedent)
			{
				if (numero > 1)
				{
					numero = numero - 1;
					ads.ShowInterstitial();
					Application.LoadLevel(cat+"Niveau" + numero);
				}
				else
				{
					Application.LoadLevel("Menu2");
				}
			}
		}
	}
	void OnMouseExit(){
		clicvalid="pasok";
	}
}
