/*
 * Decline button of the rating prompt: a press plays the click sound when audio is on, sets
 * "notes" to 0 and destroys the prompt frame and its background without opening anything.
 */
using UnityEngine;

public class note_refus_level : MonoBehaviour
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
		
		PlayerPrefs.SetInt("notes",0);
		// The frame is looked up among its four colour variants, stopping at the first name found.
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
