/*
 * Each colour swatch under the "Couleur" object acts as one choice in a shared palette. A click
 * plays a sound if audio is on, shrinks every sibling to 0.8 scale and clears its selection, then
 * enlarges this swatch and stores its name in selection. A click also switches off the static hint
 * and eraser modes. While either mode is on, Update keeps all swatches reset.
 */
using UnityEngine;

public class Choix_couleur : MonoBehaviour {
	int i = 1;
	public string selection;
	public string select;
	GameObject couleur;
	Vector3 temp;
	public string nom;
	Vector3 hauteur_max;
	public string couleur_en_cours;
	AudioSource son;
	// Use this for initialization
	void Start () {
		//je retiens la premiere couleur
		couleur = GameObject.Find("Couleur");
		nom=this.name;
		foreach (Transform child in couleur.transform)
		{
			
			// Only the first child in hierarchy order sets couleur_en_cours, because i starts at 1
			// and increases for each child.
			if (i==1)
			{
				couleur_en_cours = child.GetComponent<Choix_couleur>().nom;
			}
			i++;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Gomme.gomme_actif=="true")
		{
			foreach (Transform child in couleur.transform)
			{
				child.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
				child.GetComponent<Choix_couleur>().selection=string.Empty;
			}
		}
		if (hints.hint_actif=="true")
		{
			foreach (Transform child in couleur.transform)
			{
				child.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
				child.GetComponent<Choix_couleur>().selection=string.Empty;
			}
		}
		// select is a one-shot request: it enlarges this swatch and is then cleared, but it leaves
		// selection unchanged.
		if (select==this.name)
		{
			transform.localScale = new Vector3(1f, 1f, 1f);
			select=string.Empty;
		}
	}
	void OnMouseDown(){
		if (PlayerPrefs.GetInt("audio")==1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundcouleur;
			son.Play();
		}
		//si la couleur est clické, on l'agrandit et les autre sont rétrecie
			foreach (Transform child in couleur.transform)
			{
				child.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
				child.GetComponent<Choix_couleur>().selection=string.Empty;
			}
			
			transform.localScale = new Vector3(1f, 1f, 1f);
			selection = this.name;
			if (hints.hint_actif=="true")
			{
				hints.hint_actif="false";
			}
			if (Gomme.gomme_actif=="true")
			{
				Gomme.gomme_actif="false";
			}
	}
}
