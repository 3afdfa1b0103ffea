/*
 * Places an options panel against the bottom-right of the camera view on start, then opens or
 * closes it on each click. Each click builds a half-second clip that slides the panel up or down
 * by the height of the Option_ouvert_level object. The static ouvert string, "true" or "false",
 * records which way the next click goes and is shared by every instance; Start sets it back to
 * "false". When Menu1.scale is not zero, it divides every position.
 */
using UnityEngine;

public class option : MonoBehaviour {
	
	Vector3 hauteur_max; 
	public static string ouvert;
	public Animation anim;
	AudioSource son;
	
	
	void Start() {
		
		ouvert = "false";
		if (Menu1.scale != 0) 
		{
			hauteur_max = new Vector3(collider2D.bounds.size.x, collider2D.bounds.size.y, 0);
			// Screen point (0,0) maps to the lower-left world corner, so negating x and taking
			// half the size parks the panel inside the bottom-right corner; dividing by Menu1.scale
			// undoes a parent scale when one is set, and a scale of 0 skips the division.
			Vector3 ancre = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
			transform.position = new Vector3(-ancre.x/Menu1.scale - hauteur_max.x / 2, ancre.y/Menu1.scale + hauteur_max.y / 2, transform.position.z);
		}
		else 
		{
			hauteur_max = new Vector3(collider2D.bounds.size.x, collider2D.bounds.size.y, 0);
			Vector3 ancre = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
			transform.position = new Vector3(-ancre.x - hauteur_max.x / 2, ancre.y + hauteur_max.y / 2, transform.position.z);
		}
	}
	
	
	void Update () {
	
	}
	
	void OnMouseDown() {
		// The click sound plays only when the audio preference is 1; the clip comes from the
		// sound2 component on Audio2.
		if (PlayerPrefs.GetInt("audio") == 1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip = (GameObject.Find("Audio2").GetComponent("sound2") as sound2).soundbouton;
			son.Play();
		}
		
		if (ouvert == "false")
		{
			
			anim = GetComponent<Animation>();
			
			// animation en code monté et descente
			AnimationClip clip = new AnimationClip();
			
			if (Menu1.scale != 0) 
			{
				// Opening raises y by the panel height. With y at -4, a height of 3 and scale 0,
				// the curve runs from -4 to -1 over 0.5 s; with scale 2 it runs from -2 to -0.5.
				clip.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, transform.position.y/Menu1.scale,  0.5f, (transform.position.y + GameObject.Find("Option_ouvert_level").collider2D.bounds.size.y)/Menu1.scale));
				// The x curve starts and ends at the same value, so x stays put while y moves.
				clip.SetCurve("", typeof(Transform), "localPosition.x", AnimationCurve.Linear(0, transform.position.x/Menu1.scale,  0.5f, (transform.position.x)/Menu1.scale));
			}
			else 
			{
				clip.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, transform.position.y,  0.5f, transform.position.y + GameObject.Find("Option_ouvert_level").collider2D.bounds.size.y));
				clip.SetCurve("", typeof(Transform), "localPosition.x", AnimationCurve.Linear(0, transform.position.x,  0.5f, transform.position.x));
			}
			
			anim.AddClip(clip, "test");
			anim.Play("test");
			
			// The flag flips right after the clip starts, so a click during the slide already runs
			// the closing branch from wherever the panel is.
			ouvert = "true";
		}else 
		{
			
			anim = GetComponent<Animation>();
			
			// animation en code monté et descente
			AnimationClip clip = new AnimationClip();
			
			if (Menu1.scale != 0) 
			{
				// Closing mirrors the opening curve, lowering y by the same height.
				clip.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, transform.position.y/Menu1.scale,  0.5f, (transform.position.y - GameObject.Find("Option_ouvert_level").collider2D.bounds.size.y)/Menu1.scale));
				clip.SetCurve("", typeof(Transform), "localPosition.x", AnimationCurve.Linear(0, transform.position.x/Menu1.scale,  0.5f, (transform.position.x)/Menu1.scale));
			}
			else 
			{
				clip.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, transform.position.y,  0.5f, transform.position.y - GameObject.Find("Option_ouvert_level").collider2D.bounds.size.y));
				clip.SetCurve("", typeof(Transform), "localPosition.x", AnimationCurve.Linear(0, transform.position.x,  0.5f, transform.position.x));
			}
			
			anim.AddClip(clip, "test");
			anim.Play("test");
			
			ouvert = "false";
		}
	}
	

}
