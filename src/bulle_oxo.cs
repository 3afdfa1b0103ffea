/*
 * Shows a speech bubble in the colour stored in the "oxo" preference (Jaune, Rouge, Bleu or Vert),
 * writing Jaune when the key is missing. Start builds a bubble on the first Menu1.5 visit, and on
 * Store while no "ads" key exists. OnMouseDown, in Credits, Store or Menu1.5, plays the colour's
 * click sound and then creates the bubble or replays its animation. It then shows a message that
 * differs from the last one. Every message comes from Global.ReadValue and is written into the
 * Text on the object named Bulle.
 */
using UnityEngine;

public class bulle_oxo : MonoBehaviour {

	/// <summary>
	/// Read again from PlayerPrefs on every Start and click, so a colour changed elsewhere shows on
	/// the next bubble.
	/// </summary>
	string oxo;

	/// <summary>
	/// One bubble prefab per colour. After Instantiate, each lookup searches for the prefab name
	/// plus "(Clone)", so prefab names must match the strings below. In Menu1.5, every colour's
	/// prefab must produce bulle_menu1_5(Clone).
	/// </summary>
	public Transform bulle_rouge;
	public Transform bulle_jaune;
	public Transform bulle_bleu;
	public Transform bulle_vert;
	/// <summary>
	/// Holds the bubble this component last created; the localScale reset at the end of each scene
	/// branch applies to it.
	/// </summary>
	GameObject GObulle;
	/// <summary>
	/// Index of the last message shown. It starts at 0, outside the drawn range 1 to 3, so the
	/// first click accepts any draw. All three scenes handled here share it.
	/// </summary>
	int j ;
	AudioSource son;


	// Use this for initialization
	void Start () 
	{		
				// The premiere_menu key is written before the bubble is built, so later starts of
				// Menu1.5 skip this greeting while the key stays stored.
				if(Application.loadedLevelName == "Menu1.5"  && !PlayerPrefs.HasKey("premiere_menu") )
				{
						PlayerPrefs.SetInt("premiere_menu",1) ;
						// Start uses the yellow prefab here whatever colour is stored, then looks
						// the instance up as bulle_menu1_5(Clone).
						Instantiate(bulle_jaune,new Vector3(1.33f,6.33f,0f), Quaternion.identity);
						GObulle = GameObject.Find("bulle_menu1_5(Clone)");
						// SetParent keeps the world position, so local y and z are overwritten
						// next to pin the bubble at a fixed height inside Background.
						GObulle.transform.SetParent(GameObject.Find("Background").transform);
						Vector3 tab = GObulle.transform.localPosition ;
						tab.y =6.33f;
						tab.z = 0;
						GObulle.transform.localPosition = tab ;
						// Removing "(Clone)" from the name lets OnMouseDown find this bubble and
						// replay its animation instead of stacking a second copy.
						GObulle.transform.name = "bulle_menu1_5";
						string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_premiere_menu1_5") ;
						GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle;
					}


			// The Store greeting appears on every Store start for as long as no "ads" key is
			// stored.
			if(Application.loadedLevelName == "Store" && !PlayerPrefs.HasKey("ads"))
				{
				
						// Writing the default back keeps every later read in this component
						// agreeing on Jaune.
						if(PlayerPrefs.HasKey("oxo")){oxo = PlayerPrefs.GetString("oxo");}
						else{oxo = "Jaune" ;PlayerPrefs.SetString("oxo","Jaune");}
					
						// At most one colour branch runs, the one equal to the stored string; any
						// other value matches none. The four branches differ only in prefab and
						// object name and share the key bulle_premiere_store.
						if(oxo == "Jaune"){


							Instantiate(bulle_jaune,new Vector3(0f,5.98f,-1f), Quaternion.identity);
							GObulle = GameObject.Find("Jaune_bulle_credits(Clone)");
							GObulle.transform.SetParent(GameObject.Find("Background").transform);
							Vector3 tab = GObulle.transform.localPosition ;
							tab.y = 5.98f;
							tab.z = -1;
							GObulle.transform.localPosition = tab ;
							// Store bubbles use the _bulle_credits names that OnMouseDown checks
							// in Store, so the first click there replays this bubble instead of
							// creating one.
							GObulle.transform.name = "Jaune_bulle_credits";

							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_premiere_store") ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Red variant of the greeting above, placed at the same spot.
						if(oxo == "Rouge"){
							
							
							Instantiate(bulle_rouge,new Vector3(0f,5.98f,-1f), Quaternion.identity);
							GObulle = GameObject.Find("Rouge_bulle_credits(Clone)");
							GObulle.transform.SetParent(GameObject.Find("Background").transform);
							Vector3 tab = GObulle.transform.localPosition ;
							tab.y = 5.98f;
							tab.z = -1;
							GObulle.transform.localPosition = tab ;
							GObulle.transform.name = "Rouge_bulle_credits";
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_premiere_store") ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Blue variant of the greeting, with the same placement and text key.
						if(oxo == "Bleu"){
							
							Instantiate(bulle_bleu,new Vector3(0f,5.98f,-1f), Quaternion.identity);
							GObulle = GameObject.Find("Bleu_bulle_credits(Clone)");
							GObulle.transform.SetParent(GameObject.Find("Background").transform);
							Vector3 tab = GObulle.transform.localPosition ;
							tab.y = 5.98f;
							tab.z = -1;
							GObulle.transform.localPosition = tab ;
							GObulle.transform.name = "Bleu_bulle_credits";
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_premiere_store") ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Green variant of the greeting, with the same placement and text key.
						if(oxo == "Vert"){
							
							Instantiate(bulle_vert,new Vector3(0f,5.98f,-1f), Quaternion.identity);
							GObulle = GameObject.Find("Vert_bulle_credits(Clone)");
							GObulle.transform.SetParent(GameObject.Find("Background").transform);
							Vector3 tab = GObulle.transform.localPosition ;
							tab.y = 5.98f;
							tab.z = -1;
							GObulle.transform.localPosition = tab ;
							GObulle.transform.name = "Vert_bulle_credits";
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_premiere_store") ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
						}
					// Reparenting with the world position kept also changes localScale to offset
					// the parent's scale, so the scale is set back to 1 relative to Background.
					GObulle.transform.localScale = new Vector3(1f,1f, 1f);
				}
	

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Branches on the loaded scene name. Credits, Store and Menu1.5 repeat one pattern per colour,
	/// differing only in spawn position, object name and the prefix of the message key.
	/// </summary>
	void OnMouseDown() {	 



				// In Credits the bubble spawns at world y 6.18, and after parenting only its local
				// z is forced to -1. Store and Menu1.5 also force local y.
				if(Application.loadedLevelName == "Credits"){
						
						if(PlayerPrefs.HasKey("oxo")){oxo = PlayerPrefs.GetString("oxo");}
						else{oxo = "Jaune" ;PlayerPrefs.SetString("oxo","Jaune");}
					
						if(oxo == "Jaune"){

					
								// Sound plays only when the audio preference is exactly 1. The
								// Audio2 object supplies the AudioSource and, through sound2, the
								// colour's click clip.
								if (PlayerPrefs.GetInt ("audio") == 1) {
									son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
									son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicjaune;
									son.Play ();
								}
								// No object with this name means no bubble exists yet, so one is
								// built; otherwise its animation restarts.
								if (GameObject.Find ("Jaune_bulle_credits")==null){
									Instantiate(bulle_jaune,new Vector3(0f,6.18f,-1f), Quaternion.identity);
									GObulle = GameObject.Find("Jaune_bulle_credits(Clone)");
									GObulle.transform.SetParent(GameObject.Find("Background").transform);
									Vector3 tab = GObulle.transform.localPosition ;
									tab.z = -1;
									GObulle.transform.localPosition = tab ;
									GObulle.transform.name = "Jaune_bulle_credits";
								}
								else{GameObject.Find ("Jaune_bulle_credits").animation.Play();}
							// Random.Range with int bounds excludes the upper bound, so draws are
							// 1, 2 or 3, and the empty loop redraws until the value differs from
							// j. For example, with j = 2 a draw of 2 repeats, and a 3 sets j = 3
							// and reads bulle_jaune_credits3.
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
								j = tirage;
							// The key combines colour, scene and index, so each colour has its own
							// three Credits messages.
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_jaune_credits"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Same steps as the Jaune branch, with the red prefab, red click clip and
						// bulle_rouge_credits keys.
						if(oxo == "Rouge"){
							
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicrouge;
								son.Play ();
							}
							if (GameObject.Find ("Rouge_bulle_credits")==null){
								Instantiate(bulle_rouge,new Vector3(0f,6.18f,-1f), Quaternion.identity);
								GObulle = GameObject.Find("Rouge_bulle_credits(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.z = -1;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "Rouge_bulle_credits";
							}
							else{GameObject.Find ("Rouge_bulle_credits").animation.Play();}
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_rouge_credits"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Same steps with the blue prefab, blue click clip and bulle_bleu_credits
						// keys.
						if(oxo == "Bleu"){
							
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicbleu;
								son.Play ();
							}
							if (GameObject.Find ("Bleu_bulle_credits")==null){
								Instantiate(bulle_bleu,new Vector3(0f,6.18f,-1f), Quaternion.identity);
								GObulle = GameObject.Find("Bleu_bulle_credits(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.z = -1;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "Bleu_bulle_credits";
							}
							else{GameObject.Find ("Bleu_bulle_credits").animation.Play();}
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_bleu_credits"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Same steps with the green prefab, green click clip and
						// bulle_vert_credits keys.
						if(oxo == "Vert"){
							
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicvert;
								son.Play ();
							}
							if (GameObject.Find ("Vert_bulle_credits")==null){
								Instantiate(bulle_vert,new Vector3(0f,6.18f,-1f), Quaternion.identity);
								GObulle = GameObject.Find("Vert_bulle_credits(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.z = -1;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "Vert_bulle_credits";
							}
							
							else{GameObject.Find ("Vert_bulle_credits").animation.Play();}
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_vert_credits"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
						}
						// Resets the scale of the bubble held in GObulle, for the same reparenting
						// reason as in Start.
						GObulle.transform.localScale = new Vector3(1f,1f, 1f);
				}
				// Store spawns at world y 5.98 and then forces local y 5.98 and z -1, matching the
				// placement of Start's Store greeting. Messages come from bulle_<colour>_store
				// keys.
				if(Application.loadedLevelName == "Store"){
						if(PlayerPrefs.HasKey("oxo")){oxo = PlayerPrefs.GetString("oxo");}
						else{oxo = "Jaune" ;PlayerPrefs.SetString("oxo","Jaune");}
					
						if(oxo == "Jaune"){
					
						
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicjaune;
								son.Play ();
							}
							// The name checked here is the one Start gives its Store bubble, so a
							// greeting bubble already on screen gets replayed.
							if(GameObject.Find("Jaune_bulle_credits")==null){
								Instantiate(bulle_jaune,new Vector3(0f,5.98f,-1f), Quaternion.identity);
								GObulle = GameObject.Find("Jaune_bulle_credits(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.y = 5.98f;
								tab.z = -1;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "Jaune_bulle_credits";
							}else{GameObject.Find ("Jaune_bulle_credits").animation.Play();}
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							// With j = 1 after the draw, this reads bulle_jaune_store1.
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_jaune_store"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Red Store variant: red prefab, red click clip, bulle_rouge_store keys.
						if(oxo == "Rouge"){
							
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicrouge;
								son.Play ();
							}
							if(GameObject.Find("Rouge_bulle_credits")==null){
								Instantiate(bulle_rouge,new Vector3(0f,5.98f,-1f), Quaternion.identity);
								GObulle = GameObject.Find("Rouge_bulle_credits(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.y = 5.98f;
								tab.z = -1;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "Rouge_bulle_credits";
							}
							else{GameObject.Find ("Rouge_bulle_credits").animation.Play();}
							
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_rouge_store"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Blue Store variant: blue prefab, blue click clip, bulle_bleu_store keys.
						if(oxo == "Bleu"){
							
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicbleu;
								son.Play ();
							}
							
							if(GameObject.Find("Bleu_bulle_credits")==null){
								Instantiate(bulle_bleu,new Vector3(0f,5.98f,-1f), Quaternion.identity);
								GObulle = GameObject.Find("Bleu_bulle_credits(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.y = 5.98f;
								tab.z = -1;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "Bleu_bulle_credits";
							}
							else{GameObject.Find ("Bleu_bulle_credits").animation.Play();}
							
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_bleu_store"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Green Store variant: green prefab, green click clip, bulle_vert_store
						// keys.
						if(oxo == "Vert"){
							
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicvert;
								son.Play ();
							}
							if(GameObject.Find("Vert_bulle_credits")==null){
								Instantiate(bulle_vert,new Vector3(0f,5.98f,-1f), Quaternion.identity);
								GObulle = GameObject.Find("Vert_bulle_credits(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.y = 5.98f;
								tab.z = -1;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "Vert_bulle_credits";
							}
							
							else{GameObject.Find ("Vert_bulle_credits").animation.Play();}
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_vert_store"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
						}
						// Same scale reset for the Store bubble.
						GObulle.transform.localScale = new Vector3(1f,1f, 1f);
					}
				// In Menu1.5 every colour shares the single name bulle_menu1_5, so an existing
				// bubble is replayed even when another colour's prefab made it, such as the yellow
				// one Start builds on the first visit.
				if(Application.loadedLevelName == "Menu1.5"){
						
						if(PlayerPrefs.HasKey("oxo")){oxo = PlayerPrefs.GetString("oxo");}
						else{oxo = "Jaune" ;PlayerPrefs.SetString("oxo","Jaune");}
					
						if(oxo == "Jaune"){
					
							
								if (PlayerPrefs.GetInt ("audio") == 1) {
									son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
									son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicjaune;
									son.Play ();
								}
								// A new bubble spawns at world (1.33, 6.33, 0), and after
								// parenting its local y is set to 6.33 and z to 0, matching Start.
								if(GameObject.Find("bulle_menu1_5")==null){
									Instantiate(bulle_jaune,new Vector3(1.33f,6.33f,0f), Quaternion.identity);
									GObulle = GameObject.Find("bulle_menu1_5(Clone)");
									GObulle.transform.SetParent(GameObject.Find("Background").transform);
									Vector3 tab = GObulle.transform.localPosition ;
									tab.y = 6.33f;
									tab.z = 0;
									GObulle.transform.localPosition = tab ;
									GObulle.transform.name = "bulle_menu1_5";
								}
							else{GameObject.Find ("bulle_menu1_5").animation.Play();}
							
							// Same no-repeat draw as in the other scenes; j carries over, so a
							// Menu1.5 message avoids the index last shown in any scene handled
							// here.
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							// Menu1.5 messages use keys bulle_<colour>_menu1_5 followed by the
							// index.
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_jaune_menu1_5"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Red Menu1.5 variant with the red prefab, red click clip and
						// bulle_rouge_menu1_5 keys.
						if(oxo == "Rouge"){
							
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicrouge;
								son.Play ();
							}
							if(GameObject.Find("bulle_menu1_5")==null){
								Instantiate(bulle_rouge,new Vector3(1.33f,6.33f,0f), Quaternion.identity);
								GObulle = GameObject.Find("bulle_menu1_5(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.y = 6.33f;
								tab.z = 0;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "bulle_menu1_5";
							}
							else{GameObject.Find ("bulle_menu1_5").animation.Play();}
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_rouge_menu1_5"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Blue Menu1.5 variant with the blue prefab, blue click clip and
						// bulle_bleu_menu1_5 keys.
						if(oxo == "Bleu"){
							
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicbleu;
								son.Play ();
							}
							if(GameObject.Find("bulle_menu1_5")==null){
								Instantiate(bulle_bleu,new Vector3(1.33f,6.33f,0f), Quaternion.identity);
								GObulle = GameObject.Find("bulle_menu1_5(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.y = 6.33f;
								tab.z = 0;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "bulle_menu1_5";
							}else{GameObject.Find ("bulle_menu1_5").animation.Play();}
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_bleu_menu1_5"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
							
						}
						// Green Menu1.5 variant with the green prefab, green click clip and
						// bulle_vert_menu1_5 keys.
						if(oxo == "Vert"){
							
							if (PlayerPrefs.GetInt ("audio") == 1) {
								son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
								son.clip = GameObject.Find ("Audio2").GetComponent<sound2> ().soundclicvert;
								son.Play ();
							}
							if(GameObject.Find("bulle_menu1_5")==null){
								Instantiate(bulle_vert,new Vector3(1.33f,6.33f,0f), Quaternion.identity);
								GObulle = GameObject.Find("bulle_menu1_5(Clone)");
								GObulle.transform.SetParent(GameObject.Find("Background").transform);
								Vector3 tab = GObulle.transform.localPosition ;
								tab.y = 6.33f;
								tab.z = 0;
								GObulle.transform.localPosition = tab ;
								GObulle.transform.name = "bulle_menu1_5";
							}else{GameObject.Find ("bulle_menu1_5").animation.Play();}
							
							int tirage = Random.Range(1,4)	;
							for(;tirage == j ; tirage = Random.Range(1,4)	){}
							j = tirage;
							string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_vert_menu1_5"+ j) ;
							GameObject.Find("Bulle").GetComponent<UnityEngine.UI.Text>().text = bulle ;
							
						}
					// Resets the scale of the bubble in GObulle after a possible reparenting in
					// Menu1.5.
					GObulle.transform.localScale = new Vector3(1f,1f, 1f);
				}
	}		

}
