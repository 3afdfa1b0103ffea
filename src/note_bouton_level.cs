/*
 * Accept button of the rating prompt shown in a level: a single press plays the click sound when
 * audio is on, stores "notes" as 1, opens the store page and removes the prompt.
 */
using UnityEngine;

public class note_bouton_level : MonoBehaviour
{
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
		
		PlayerPrefs.SetInt("notes",1);
		Application.OpenURL ("market://details?id=com.Cymelix.V3ck");
		// The prompt frame exists in four colour variants, so the names are tried in turn until
		// one is found, and that one is destroyed.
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
		// The background behind the frame is a separate object and is destroyed on its own.
		GameObject note_fond = GameObject.Find("fond_noter_level(Clone)");
		Destroy(note_fond);
	}
}
