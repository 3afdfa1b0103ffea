/*
 * Postpone button of the rating prompt. It counts completed levels across every category in
 * Menu1_5.nombre_level_categorie and stores that count plus ten as "notes_delai". It then removes
 * the prompt frame and its background.
 */
using UnityEngine;

public class note_report_level : MonoBehaviour
{
	private int nombre_niveau_fait;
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
		
		nombre_niveau_fait=0;
		foreach(var aKey in Menu1_5.nombre_level_categorie.Keys)
		{
			var valeur = (int)Menu1_5.nombre_level_categorie[aKey];
			// A level counts when its PlayerPrefs key exists at all, whatever its value; numbers 0
			// through the category's count are checked.
			for (float i=0;i<=valeur;++i){
				if (PlayerPrefs.HasKey(aKey+"Niveau"+i)){
					nombre_niveau_fait=nombre_niveau_fait+1;
				}
			}
		}
		
		// With 12 levels counted, "notes_delai" becomes 22.
		var nouveau_delai = nombre_niveau_fait+10;
		PlayerPrefs.SetInt("notes_delai",nouveau_delai);
		GameObject notes_yes_no = GameObject.Find("Cadre_noter_jaune_level(Clone)");
		if (!notes_yes_no){
			notes_yes_no = GameObject.Find("Cadre_noter_rouge_level(Clone)");
			if (!notes_yes_no){
				notes_yes_no = GameObject.Find("Cadre_noter_bleu_level(Clone)");
				if (!notes_yes_no){
					notes_yes_no = GameObject.Find("Cadre_noter_vert_level(Clone)");
				}
			}
		}
		
		Destroy(notes_yes_no);
		GameObject note_fond = GameObject.Find("fond_noter_level(Clone)");
		Destroy(note_fond);
	}
}
