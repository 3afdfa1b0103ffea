/*
 * Runs the hint button of a level. On start it tops up the saved hint count once per calendar day,
 * shows that count and pins the button to the bottom of the screen. Clicks only set the flags
 * affiche_confirm and cache_confirm, and Update acts on them on the next frame: it spawns or
 * removes a message panel in the colour saved under "oxo", with its text read from Global. While
 * hints remain, a click instead toggles the static hint_actif and switches the button sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class hints : MonoBehaviour {
		/// <summary>
		/// The button object. on is looked up on every click; off is set only when a click finds no
		/// hints left, so the next click on this object takes the panel branch.
		/// </summary>
		GameObject on;
		GameObject off;
		int nb_indice;

		/// <summary>
		/// Holds the strings "true" or "false". Being static, it is shared by every instance and
		/// keeps its value across scene loads while the app runs.
		/// </summary>
		public static string hint_actif="false";
		int indice_dispo;
		/// <summary>
		/// Set by OnMouseDown and reset by Update after acting, so each click shows or hides the
		/// panel at most once.
		/// </summary>
		string affiche_confirm="false";
		string cache_confirm="false";
		Vector3 hauteur_max;
		GameObject couleur;
		string oxo;


	public Transform oxo_rouge;
	public Transform oxo_jaune;
	public Transform oxo_bleu;
	public Transform oxo_vert;
	
	GameObject GOoxo;

		AudioSource son;
		void Start ()
		{
	
			if (!PlayerPrefs.HasKey ("indice")) {
				PlayerPrefs.SetInt ("indice", 1);
			}

			
			string currently_day = System.DateTime.Now.Day.ToString ();
			string currently_month = System.DateTime.Now.Month.ToString ();
			string currently_year = System.DateTime.Now.Year.ToString ();
			
			
			// Differs only on the first Start of a new day, or when no date is saved yet. The
			// string is day/month/year without zero padding.
			if (PlayerPrefs.GetString ("date") != (currently_day + "/" + currently_month + "/" + currently_year)) {
				if (PlayerPrefs.HasKey ("indice_par_jour")) {
					nb_indice = PlayerPrefs.GetInt ("indice_par_jour");
				} else {
					nb_indice = 1;
				}
		   
												
			
				// The daily allowance tops the count up; it does not add to it. With 1 per day and
				// 0 saved, the count becomes 1; with 3 saved, it stays 3.
				if (nb_indice > PlayerPrefs.GetInt ("indice")) {
					PlayerPrefs.SetInt ("indice", nb_indice);
				}
				
			}
			
			
			
			// Saved after the check, so later Starts on the same day skip the refill.
			PlayerPrefs.SetString ("date", (currently_day + "/" + currently_month + "/" + currently_year));
			
			
			indice_dispo = PlayerPrefs.GetInt ("indice");
			
			
			
			GameObject indice = GameObject.Find ("/Background/hints/Canvas_hints/Text"); //niveau
			GameObject indice2 = GameObject.Find ("/Background/hints_ardoise/Canvas_hints/Text"); //niveau
			if (indice) {
				indice.GetComponent<Text> ().text = (indice_dispo.ToString ());
			} else {
				indice2.GetComponent<Text> ().text = (indice_dispo.ToString ());
			
			}
		
		
			// When Menu1.scale is set, the corner coordinates are divided by it; the collider size
			// is used unscaled in both branches.
			if (Menu1.scale != 0) {
			
			hauteur_max = new Vector3 (collider2D.bounds.size.x, collider2D.bounds.size.y, 0f); 
			Vector3 ancre = Camera.main.ScreenToWorldPoint (new Vector3 (0, 0, 1)); //point a gauche de la camera

			// ancre is the bottom-left screen corner. y = ancre.y + h/2 puts the bottom edge on
			// the screen bottom, and x = (-ancre.x - w/2)/2. With scale 2, ancre (-10,-6) and size
			// 2x1: x = (5-1)/2 = 2, y = -3+0.5 = -2.5.
			transform.position = new Vector3 (0f + (-ancre.x / Menu1.scale - hauteur_max.x / 2) / 2, ancre.y / Menu1.scale + (hauteur_max.y / 2), transform.position.z);
			} else {
			
			
			hauteur_max = new Vector3 (collider2D.bounds.size.x, collider2D.bounds.size.y, 0f); 
			Vector3 ancre = Camera.main.ScreenToWorldPoint (new Vector3 (0, 0, 1)); //point a gauche de la camera

			transform.position = new Vector3 (0f + (-ancre.x - hauteur_max.x / 2) / 2, ancre.y + (hauteur_max.y / 2), transform.position.z);
			
				
			
			}
		}
		
		// Update is called once per frame
		void Update ()
		{
		
		
		// While hints are inactive, the plain sprite is reloaded every frame, so clearing
		// hint_actif elsewhere also resets the look.
		if(hint_actif=="false")
		{
			GetComponent<SpriteRenderer>().sprite = Resources.Load ("background/Level/Indice", typeof(Sprite)) as Sprite;
	    }
	    
    
        if(affiche_confirm=="true")
        {
        
			// The colour defaults to Jaune and is saved. A value other than the four colours
			// spawns nothing, yet the flag is still reset.
			if(PlayerPrefs.HasKey ("oxo"))
			{
				oxo=PlayerPrefs.GetString("oxo");
			}
				else
				{
					oxo="Jaune";	
					PlayerPrefs.SetString("oxo","Jaune");
				}
			
				
				if(oxo=="Jaune")
				{
				if(PlayerPrefs.GetInt("audio")==1)
			{
			
				son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundappjaune;		
				son.Play ();
				}
				
				// An existing panel of this colour is removed first, so repeated clicks never
				// stack panels.
				if(GameObject.Find("Jaune_main_level"))
				{
				Destroy(GameObject.Find("Jaune_main_level"));
				}

			Instantiate(oxo_jaune, new Vector3(-3.68f,-15,0), Quaternion.identity);
				// Destroy only takes effect at frame end, but the old panel already carries the
				// plain name. This lookup by the "(Clone)" name therefore finds the new copy.
				GOoxo=GameObject.Find("Jaune_main_level(Clone)");
				


				string indice=GameObject.Find ("Global").GetComponent<Global>().ReadValue("hint_jaune_level");
				
				
				GameObject jaune = GameObject.Find ("Jaune_main_level(Clone)/Object_text/Text"); //niveau
				jaune.GetComponent<Text> ().text = (indice);
				
				
				
				// Once under Background, the panel uses Background's coordinates, hence unit local
				// scale and a fixed local x and z.
				GOoxo.transform.SetParent (GameObject.Find("Background").transform);
				
				GOoxo.transform.localScale=new Vector3(1,1,1);
			Vector3 vect=GOoxo.transform.localPosition;   
			vect.x=-3.68f;
			vect.z=0f;
			GOoxo.transform.localPosition=vect;
			
				
				float ecran = Screen.height;
				hauteur_max = new Vector3 (0, GOoxo.collider2D.bounds.size.y, 0); 
				Vector3 ancre = Camera.main.ScreenToWorldPoint (new Vector3 (0, ecran, 1)); //point a gauche de la camera
				// ancre is the top-left screen corner. Subtracting half the collider height puts
				// the panel's top edge on the screen top; only y changes.
				GOoxo.transform.position = new Vector3 (GOoxo.transform.position.x, ancre.y - (hauteur_max.y / 2), GOoxo.transform.position.z);
			
			
			
				
			
			
				// The plain name lets the next show or hide find this panel.
				GOoxo.transform.name = ("Jaune_main_level");
				}
				// Rouge, Bleu and Vert repeat these steps with their own prefab, sound and Global
				// key.
				if(oxo=="Rouge")
				{
					

				if(PlayerPrefs.GetInt("audio")==1)
			{
				
				son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundapprouge;		
				son.Play ();
				}
				
				
				if(GameObject.Find("Rouge_main_level"))
				{
				Destroy(GameObject.Find("Rouge_main_level"));
				}

			Instantiate(oxo_rouge, new Vector3(-3.68f,-15,0), Quaternion.identity);
				GOoxo=GameObject.Find("Rouge_main_level(Clone)");
				


				string indice2=GameObject.Find ("Global").GetComponent<Global>().ReadValue("hint_rouge_level");
				
				
				GameObject rouge = GameObject.Find ("Rouge_main_level(Clone)/Object_text/Text"); //niveau
				rouge.GetComponent<Text> ().text = (indice2);
				
				
				
				GOoxo.transform.SetParent (GameObject.Find("Background").transform);
				
				GOoxo.transform.localScale=new Vector3(1,1,1);
			Vector3 vect=GOoxo.transform.localPosition;   
			vect.x=-3.68f;
			vect.z=0f;
			GOoxo.transform.localPosition=vect;
			
				
				float ecran = Screen.height;
				hauteur_max = new Vector3 (0, GOoxo.collider2D.bounds.size.y, 0); 
				Vector3 ancre = Camera.main.ScreenToWorldPoint (new Vector3 (0, ecran, 1)); //point a gauche de la camera
				GOoxo.transform.position = new Vector3 (GOoxo.transform.position.x, ancre.y - (hauteur_max.y / 2), GOoxo.transform.position.z);
			
			
			
				
			
			
				GOoxo.transform.name = ("Rouge_main_level");
				}
				if(oxo=="Bleu")
				{
				if(PlayerPrefs.GetInt("audio")==1)
			{
			
				son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundappbleu;		
				son.Play ();
				}
				
				
				if(GameObject.Find("Bleu_main_level"))
				{
				Destroy(GameObject.Find("Bleu_main_level"));
				}

			Instantiate(oxo_bleu, new Vector3(-3.68f,-15,0), Quaternion.identity);
				GOoxo=GameObject.Find("Bleu_main_level(Clone)");
				


				string indice3=GameObject.Find ("Global").GetComponent<Global>().ReadValue("hint_bleu_level");
				
				
				GameObject bleu = GameObject.Find ("Bleu_main_level(Clone)/Object_text/Text"); //niveau
				bleu.GetComponent<Text> ().text = (indice3);
				
				
				
				GOoxo.transform.SetParent (GameObject.Find("Background").transform);
				
				GOoxo.transform.localScale=new Vector3(1,1,1);
			Vector3 vect=GOoxo.transform.localPosition;   
			vect.x=-3.68f;
			vect.z=0f;
			GOoxo.transform.localPosition=vect;
			
				
				float ecran = Screen.height;
				hauteur_max = new Vector3 (0, GOoxo.collider2D.bounds.size.y, 0); 
				Vector3 ancre = Camera.main.ScreenToWorldPoint (new Vector3 (0, ecran, 1)); //point a gauche de la camera
				GOoxo.transform.position = new Vector3 (GOoxo.transform.position.x, ancre.y - (hauteur_max.y / 2), GOoxo.transform.position.z);
			
			
			
				
			
			
				GOoxo.transform.name = ("Bleu_main_level");
				}
				
				
				if(oxo=="Vert")
				{
					
				if(PlayerPrefs.GetInt("audio")==1)
			{
				
				
				son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundappvert;		
				son.Play ();
				}
				
				if(GameObject.Find("Vert_main_level"))
				{
				Destroy(GameObject.Find("Vert_main_level"));
				}

			Instantiate(oxo_vert, new Vector3(-3.68f,-15,0), Quaternion.identity);
				GOoxo=GameObject.Find("Vert_main_level(Clone)");
				


				string indice4=GameObject.Find ("Global").GetComponent<Global>().ReadValue("hint_vert_level");
				
				
				GameObject vert = GameObject.Find ("Vert_main_level(Clone)/Object_text/Text"); //niveau
				vert.GetComponent<Text> ().text = (indice4);
				
				
				
				GOoxo.transform.SetParent (GameObject.Find("Background").transform);
				
				GOoxo.transform.localScale=new Vector3(1,1,1);
			Vector3 vect=GOoxo.transform.localPosition;   
			vect.x=-3.68f;
			vect.z=0f;
			GOoxo.transform.localPosition=vect;
			
				
				float ecran = Screen.height;
				hauteur_max = new Vector3 (0, GOoxo.collider2D.bounds.size.y, 0); 
				Vector3 ancre = Camera.main.ScreenToWorldPoint (new Vector3 (0, ecran, 1)); //point a gauche de la camera
				GOoxo.transform.position = new Vector3 (GOoxo.transform.position.x, ancre.y - (hauteur_max.y / 2), GOoxo.transform.position.z);
			
			
			
				
			
			
				GOoxo.transform.name = ("Vert_main_level");
				}
				
				affiche_confirm="false";
			}
			
			
			
			
			if(cache_confirm=="true")
			{
			
				if(PlayerPrefs.HasKey ("oxo"))
				{
					oxo=PlayerPrefs.GetString("oxo");
				}
					else
					{
						oxo="Jaune";	
						PlayerPrefs.SetString("oxo","Jaune");
					}
				
				
				// Only the panel of the currently saved colour is looked up and removed.
				if(oxo=="Jaune")
				{
				GOoxo=GameObject.Find("Jaune_main_level");
				Destroy(GOoxo);
				}
				if(oxo=="Rouge")
				{
				GOoxo=GameObject.Find("Rouge_main_level");
				Destroy(GOoxo);
				}
				if(oxo=="Bleu")
				{
				GOoxo=GameObject.Find("Bleu_main_level");
				Destroy(GOoxo);
				}
				if(oxo=="Vert")
				{
				GOoxo=GameObject.Find("Vert_main_level");
				Destroy(GOoxo);
				}
				cache_confirm="false";
			} 
	    
		}
	void OnMouseDown ()
		{
		
		
		
		on = GameObject.Find ("/Background/hints");
			
			
		
			// Both branches never run on one click: this branch nulls on, so the branch below is
			// skipped.
			if (gameObject == off) {
				// If an object named no_hints_level exists, this click hides the panel; otherwise
				// it shows it again, replacing the old copy.
				if(GameObject.Find("no_hints_level"))
				{
				
				cache_confirm="true";
					
				}
				else
				{
				affiche_confirm="true";
				}
				on = null;
				off = null;		
			}
			if (gameObject == on) {
		// Reads the saved count, not indice_dispo. No hint is deducted here.
		if (PlayerPrefs.GetInt ("indice") >= 1) {
			
			if(PlayerPrefs.GetInt("audio")==1)
			{
				son = GameObject.Find ("Audio2").GetComponent<AudioSource> ();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;		
				son.Play ();
			}
			
			if (hint_actif == "false") {
		
			GetComponent<SpriteRenderer>().sprite = Resources.Load ("background/Level/Indice_on", typeof(Sprite)) as Sprite;
			
			hint_actif = "true";
			
			} else {
			
				hint_actif = "false";
		    	GetComponent<SpriteRenderer>().sprite = Resources.Load ("background/Level/Indice", typeof(Sprite)) as Sprite;
				couleur = GameObject.Find ("/Background/Middleground/Couleur");
				float i = 1;
		
				// Turning hints off sets select and selection on the Choix_couleur of the first
				// child of Couleur; i only singles out that child.
				foreach (Transform child in couleur.transform) {//verification
					if (i == 1) {
			
				
						child.GetComponent<Choix_couleur> ().select = child.name;
						child.GetComponent<Choix_couleur> ().selection = child.name;
				
					}
			i++;
		}
				
			
			
			
			
			
			}
			
		} else {
		
		
			// With no hints left, the panel is shown and this object is kept in off for the next
			// click.
			affiche_confirm = "true";
			off = GameObject.Find ("/Background/hints");
			
		}
	}
	}
}
