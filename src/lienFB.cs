/*
 * A credits button: pressing it plays the button sound if audio is on and swaps its on and off
 * sprites. Releasing it restores them and opens an external page, but only if the pointer never
 * left the button between press and release.
 */
using UnityEngine;
using UnityEngine.UI;

public class lienFB : MonoBehaviour {
	
 private GameObject fb_on;
	private GameObject fb_off;
	AudioSource son;
	
string valid ="pasok";
	// Use this for initialization
	void Start () {
	
		fb_on = GameObject.Find("Fb_on_credits");
		fb_off = GameObject.Find("Fb_off_credits");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
void OnMouseDown () {
if (PlayerPrefs.GetInt("audio")==1){
				son=GameObject.Find("Audio2").GetComponent<AudioSource>();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;
				son.Play ();}	
		
		fb_on.renderer.enabled=true;
		fb_off.renderer.enabled=false;
		valid="ok";		
		}
		
void OnMouseUp(){
fb_on.renderer.enabled=false;
		fb_off.renderer.enabled=true;

if (valid=="ok"){
		Application.OpenURL("https://www.facebook.com/studio.example/");}
		
}
		
void OnMouseExit(){
		valid="pasok";	
		}

}
