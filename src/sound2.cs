/*
 * Holds the button and game sound clips set in the inspector; other scripts fetch them from the
 * Audio2 object, and DontDestroyOnLoad keeps it across scene loads.
 */
using UnityEngine;

public class sound2 : MonoBehaviour {
		
	public AudioClip soundbouton;
	
    public AudioClip soundclicjaune;
	public AudioClip soundclicrouge;
	public AudioClip soundclicbleu;
	public AudioClip soundclicvert;
	
	public AudioClip soundfermeoxo;
	
	public AudioClip soundappjaune;
	public AudioClip soundapprouge;
	public AudioClip soundappbleu;
	public AudioClip soundappvert;
	
	public AudioClip soundcouleur;
	
	public AudioClip soundfinjaune;
	public AudioClip soundfinrouge;
	public AudioClip soundfinbleu;
	public AudioClip soundfinvert;
	
	void Start () {
		DontDestroyOnLoad(gameObject);
	}
	
	
	void Update () {
	}
}
