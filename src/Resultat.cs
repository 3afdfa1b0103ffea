/*
 * Checks every frame whether the player's entries in resultatjoueur cover all expected entries in
 * resultat, then drives the end-of-level sequence from Update. When every slot is filled but some
 * expected entry is missing, it shows the chosen oxo colour with a random phrase once, guarded by
 * son_erreur_onetime. When every expected entry is matched, it stops the timer and converts the
 * time to seconds. It then compares that time with the stored average and record to award
 * trophies, posts the score, freezes the board and lays out the result screen. That screen is
 * built from runtime AnimationClips staggered over about three seconds, and gagne keeps the
 * sequence from running twice. Placement relies on objects found by name, on copies named with a
 * "(Clone)" suffix, on Menu1.scale and on PlayerPrefs keys shared with other classes.
 */
using UnityEngine;
using System;
using System.Text;
using System.Security.Cryptography;
using UnityEngine.UI;

public class Resultat:MonoBehaviour{
	/// <summary>
	/// Static flag set to "true" once the win sequence has frozen the level, so other classes can
	/// read it without a reference to this component; nothing in this class sets it back.
	/// </summary>
	public static string score="false";
	/// <summary>
	/// Expected entries for the level. Each one counts as found if it equals any entry of
	/// resultatjoueur, so order does not matter and duplicates in either array do not change the
	/// outcome.
	/// </summary>
	public string[] resultat;
	/// <summary>
	/// Player entries compared against resultat; an empty string marks an unfilled slot and keeps
	/// the error reaction from firing.
	/// </summary>
	public string[] resultatjoueur;
	/// <summary>
	/// One flag per resultat entry, 1 when found and 0 when not. It must hold at least
	/// resultat.Length entries for the writes in Update. Entries beyond that length are never
	/// rewritten, but they still count in the perd check.
	/// </summary>
	public int[] validation = new int[0];
	int valid;
	/// <summary>
	/// Despite its name, Update sets this to "true" when every validation entry is 1, and that
	/// value is what opens the win branch.
	/// </summary>
	public string perd="true";
	/// <summary>
	/// Set to "true" at the very end of the win branch so that branch runs only once for this
	/// component.
	/// </summary>
	public string gagne="false";
	/// <summary>
	/// Read but never changed in this class; "true" adds the parfait star and stores level status 2
	/// instead of 1.
	/// </summary>
	public string parfait = "true";
	public Transform finish;
	float position;
	GameObject texte;
	GameObject perfect;
	GameObject verouiller;
	/// <summary>
	/// Scratch heights reused across placements. Each block overwrites hauteur_max before using it,
	/// and the side bonuses depend on it still holding the reset button's height.
	/// </summary>
	Vector3 hauteur_max;
	Vector3 hauteur_max2;
	/// <summary>
	/// Lets the error reaction play once: Update clears it after the first full-but-wrong board,
	/// and nothing in this class sets it back to true.
	/// </summary>
	public bool son_erreur_onetime=true;
	bool son_erreur;
	string oxo;
	GameObject GOoxo;
	/// <summary>
	/// Per-colour prefabs for the error reaction; their copies are found by prefab name plus
	/// "(Clone)", so the prefab names must match the strings used in Update.
	/// </summary>
	public Transform oxo_rouge;
	public Transform oxo_jaune;
	public Transform oxo_bleu;
	public Transform oxo_vert;
	/// <summary>
	/// Index of the last phrase shown, shared by the error and finish phrases. Every draw is
	/// repeated until it differs from this value, so two consecutive bubbles never show the same
	/// index. Because it starts at 0 and every range starts at 1, the first draw never needs a
	/// retry.
	/// </summary>
	int j = 0;
	public Animation anim;
	/// <summary>
	/// Static copy of Zoom.scroll_position, written only when the board is zoomed out at the moment
	/// the level ends.
	/// </summary>
	public static Vector3 scroll_position;
	/// <summary>
	/// Title prefabs searched by name for Titre_&lt;category&gt;_menu2 when the blank title is in
	/// the scene.
	/// </summary>
	public Transform[] case_titre_tab;
	/// <summary>
	/// Star prefab; its copy is looked up as parfait(Clone), and the reset prefab's copy as
	/// Reset(Clone).
	/// </summary>
	public Transform etoile;
	public Transform reset_bouton;
	/// <summary>
	/// Finish-phrase prefabs per colour; their copies are looked up as
	/// &lt;Colour&gt;_level_finish(Clone).
	/// </summary>
	public Transform oxo_rouge_finish;
	public Transform oxo_jaune_finish;
	public Transform oxo_bleu_finish;
	public Transform oxo_vert_finish;
	public Transform fb_share_off;
	/// <summary>
	/// Two-state flag, "non" or "oui", used while pulling the level number out of the scene name;
	/// "oui" means the next character is skipped.
	/// </summary>
	string pack = "non";
	string num;
	int numero;
	AudioSource son;

	/// <summary>
	/// Empty; all work happens in Update, which redoes the checks every frame.
	/// </summary>
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		/*************************************
		 ***** Validation ******
		 *************************************/
		for(int d=0;d<resultat.Length;d++){
			// For each expected entry, valid becomes 1 if any player entry equals it. This is a
			// nested scan, so the cost per frame grows with resultat.Length times
			// resultatjoueur.Length.
			valid=0;
			for(int f=0;f<resultatjoueur.Length;f++){
				if(resultatjoueur[f]==resultat[d]){
					valid=1;
				}
			}
			if(valid==1){
				validation[d]=1;
			}
			else{
				validation[d]=0;
			}
		}
		// perd is reset every frame and flips to "false" only when some expected entry is missing;
		// if none is missing it stays "true" and the win branch can run.
		perd="true";
		for(int v=0;v<validation.Length;v++){
			if(validation[v]==0){
				perd="false";
			}
		}
		// Ends up true if any player slot still holds the empty string, meaning the board is not
		// fully filled yet.
		son_erreur=false;
		for(int k=0;k<resultatjoueur.Length;k++){
			if(resultatjoueur[k]==string.Empty){
				son_erreur=true;
			}
		}

		/*************************************
		 ***** Erreur ******
		 *************************************/
		if(!son_erreur && perd=="false" && son_erreur_onetime){
			// The error reaction needs all slots filled, at least one expected entry missing, and
			// no earlier showing. The colour comes from the "oxo" preference; when that key is
			// absent it defaults to Jaune and is saved, so later reads agree.
			if(PlayerPrefs.HasKey("oxo")){
				oxo = PlayerPrefs.GetString("oxo");
			}
			else{
				oxo="Jaune";
				PlayerPrefs.SetString("oxo","Jaune");
			}
			// The four colour blocks are separate ifs, but oxo holds a single value, so at most
			// one of them runs. An unknown value shows nothing, yet it still uses up
			// son_erreur_onetime below.
			if(oxo=="Jaune"){
				// Sound plays only when the "audio" preference is exactly 1; a missing key reads
				// as 0, so it stays silent.
				if(PlayerPrefs.GetInt("audio")==1){
					son=GameObject.Find("Audio2").GetComponent<AudioSource>();
					son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundappjaune;
					son.Play();
				}
				//On détruit les oxo de la couleur précédente
				if(GameObject.Find("Jaune_main_level")){
					Destroy(GameObject.Find("Jaune_main_level"));
				}
				//on fait apparaitre l'oxo de la bonne couleur
				Instantiate(oxo_jaune,new Vector3(-3.68f,-15f,0.0f),Quaternion.identity);
				// Instantiate names the copy after the prefab plus "(Clone)", and the copy is
				// found by that name. This works only while a single such clone exists, which is
				// why the block renames it at the end.
				GOoxo = GameObject.Find("Jaune_main_level(Clone)");
				//on récupère la phrase
				int aleatoire=UnityEngine.Random.Range(1,11);
				while(aleatoire==j){
					aleatoire=UnityEngine.Random.Range(1,11);
				}
				j=aleatoire;
				// The bubble text is read from Global.ReadValue under bulle_jaune_finish followed
				// by the index, for example bulle_jaune_finish7.
				string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_jaune_finish"+j);
				GameObject.Find("Jaune_main_level(Clone)/Object_text/Text").GetComponent<Text>().text=bulle;
				// Removes the no_hints_level child from the new copy before it is shown.
				Destroy(GameObject.Find("Jaune_main_level(Clone)/no_hints_level"));
				// Re-parented to Background at unit local scale. Its local x and z are then fixed,
				// while y is set below in world space.
				GOoxo.transform.SetParent(GameObject.Find("Background").transform);
				GOoxo.transform.localScale=new Vector3(1f,1f,1f);
				Vector3 pos = GOoxo.transform.localPosition;
				pos.x=-3.68f;
				pos.z=0;
				GOoxo.transform.localPosition = pos;
		//***************************************
		//***** On calcul la hauteur du texte *****
		//***************************************
				float hauteur = Screen.height;
				// The collider's world height is used for top alignment: centre y equals the world
				// y of the top screen edge minus half the height. Example: a top edge at 10 and a
				// height of 3 give a centre at 8.5.
				this.hauteur_max = new Vector3(0f,GOoxo.collider2D.bounds.size.y,0f);
				// ScreenToWorldPoint with screen y equal to Screen.height and depth 1 gives the
				// world position of the top screen edge.
				Vector3 haut_ecran = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));
				GOoxo.transform.position = new Vector3(GOoxo.transform.position.x,haut_ecran.y-(hauteur_max.y/2),GOoxo.transform.position.z);
				// Dropping "(Clone)" lets the next error reaction find this copy as
				// Jaune_main_level and destroy it; the win branch removes it the same way.
				GOoxo.transform.name = "Jaune_main_level";
			}
	if(oxo=="Rouge"){
					if(PlayerPrefs.GetInt("audio")==1){
						son=GameObject.Find("Audio2").GetComponent<AudioSource>();
						son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundapprouge;
						son.Play();
					}
			//On détruit les oxo de la couleur précédente
			if(GameObject.Find("Rouge_main_level")){
				Destroy(GameObject.Find("Rouge_main_level"));
			}
			//on fait apparaitre l'oxo de la bonne couleur
			Instantiate(oxo_rouge,new Vector3(-3.68f,-15f,0.0f),Quaternion.identity);
			GOoxo = GameObject.Find("Rouge_main_level(Clone)");
			//on récupère la phrase
			int aleatoire=UnityEngine.Random.Range(1,4);
			while(aleatoire==j){
				aleatoire=UnityEngine.Random.Range(1,4);
			}
			j=aleatoire;
			string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_rouge_finish"+j);
			GameObject.Find("Rouge_main_level(Clone)/Object_text/Text").GetComponent<Text>().text=bulle;
			Destroy(GameObject.Find("Rouge_main_level(Clone)/no_hints_level"));
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			GOoxo.transform.localScale=new Vector3(1f,1f,1f);
			Vector3 pos2 = GOoxo.transform.localPosition;
			pos2.x=-3.68f;
			pos2.z=0;
			GOoxo.transform.localPosition = pos2;

			//***************************************
			//***** On calcul la hauteur du texte *****
			//***************************************
			float hauteur = Screen.height;
			this.hauteur_max = new Vector3(0f,GOoxo.collider2D.bounds.size.y,0f);
			Vector3 haut_ecran = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));
			GOoxo.transform.position = new Vector3(GOoxo.transform.position.x,haut_ecran.y-(hauteur_max.y/2),GOoxo.transform.position.z);
			// Same rename as in the yellow block, so later Finds by the plain name reach this
			// copy.
			GOoxo.transform.name = "Rouge_main_level";
			}
				if(oxo=="Bleu"){
					if(PlayerPrefs.GetInt("audio")==1){
						son=GameObject.Find("Audio2").GetComponent<AudioSource>();
						son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundappbleu;
						son.Play();
					}
			//On détruit les oxo de la couleur précédente
				if(GameObject.Find("Bleu_main_level")){
					Destroy(GameObject.Find("Bleu_main_level"));
				}
				//on fait apparaitre l'oxo de la bonne couleur
				Instantiate(oxo_bleu,new Vector3(-3.68f,-15f,0.0f),Quaternion.identity);
				GOoxo = GameObject.Find("Bleu_main_level(Clone)");
				//on récupère la phrase
				int aleatoire=UnityEngine.Random.Range(1,4);
				while(aleatoire==j){
					aleatoire=UnityEngine.Random.Range(1,4);
				}
				j=aleatoire;
				string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_bleu_finish"+j);
				GameObject.Find("Bleu_main_level(Clone)/Object_text/Text").GetComponent<Text>().text=bulle;
				Destroy(GameObject.Find("Bleu_main_level(Clone)/no_hints_level"));
				GOoxo.transform.SetParent(GameObject.Find("Background").transform);
				GOoxo.transform.localScale=new Vector3(1f,1f,1f);
				Vector3 pos3 = GOoxo.transform.localPosition;
				pos3.x=-3.68f;
				pos3.z=0;
				GOoxo.transform.localPosition = pos3;

				//***************************************
				//***** On calcul la hauteur du texte *****
				//***************************************
				float hauteur = Screen.height;
				this.hauteur_max = new Vector3(0f,GOoxo.collider2D.bounds.size.y,0f);
				Vector3 haut_ecran = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));
				GOoxo.transform.position = new Vector3(GOoxo.transform.position.x,haut_ecran.y-(hauteur_max.y/2),GOoxo.transform.position.z);
				GOoxo.transform.name = "Bleu_main_level";
			}
			if(oxo=="Vert"){
					if(PlayerPrefs.GetInt("audio")==1){
						son=GameObject.Find("Audio2").GetComponent<AudioSource>();
						son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundappvert;
						son.Play();
					}
			//On détruit les oxo de la couleur précédente
				if(GameObject.Find("Vert_main_level")){
					Destroy(GameObject.Find("Vert_main_level"));
				}
				//on fait apparaitre l'oxo de la bonne couleur
				Instantiate(oxo_vert,new Vector3(-3.68f,-15f,0.0f),Quaternion.identity);
				GOoxo = GameObject.Find("Vert_main_level(Clone)");
				//on récupère la phrase
				int aleatoire=UnityEngine.Random.Range(1,4);
				while(aleatoire==j){
					aleatoire=UnityEngine.Random.Range(1,4);
				}
				j=aleatoire;
				string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_vert_finish"+j);
				GameObject.Find("Vert_main_level(Clone)/Object_text/Text").GetComponent<Text>().text=bulle;
				Destroy(GameObject.Find("Vert_main_level(Clone)/no_hints_level"));
				GOoxo.transform.SetParent(GameObject.Find("Background").transform);
				GOoxo.transform.localScale=new Vector3(1f,1f,1f);
				Vector3 pos4 = GOoxo.transform.localPosition;
				pos4.x=-3.68f;
				pos4.z=0;
				GOoxo.transform.localPosition = pos4;

				//***************************************
				//***** On calcul la hauteur du texte *****
				//***************************************
				float hauteur = Screen.height;
				this.hauteur_max = new Vector3(0f,GOoxo.collider2D.bounds.size.y,0f);
				Vector3 haut_ecran = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));
				GOoxo.transform.position = new Vector3(GOoxo.transform.position.x,haut_ecran.y-(hauteur_max.y/2),GOoxo.transform.position.z);
				GOoxo.transform.name = "Vert_main_level";
			}
			// Cleared whatever the colour, so the error reaction appears once even if the player
			// keeps changing entries while some are still wrong.
			son_erreur_onetime=false;
		}
		
		
		// Runs once every expected entry is matched and the win sequence has not run yet. gagne is
		// set at the very end, so everything here happens in a single frame. The staged look comes
		// from clip key times: 0–0.5 s timer fade, 0.5–1 s map, title and trophies, 1–1.5 s
		// category title, 1.5–2 s reset and side bonuses, 2–2.5 s finish phrase, 2.5–3 s share
		// panel.
		if(perd=="true" && gagne=="false"){
			// Zeroing start_timer on Global stops the timer; the text on Text_temps is then read
			// as the final time.
			GameObject.Find("Global").GetComponent<Global>().start_timer = 0;
			//***************************************
			//***** On stop le timer *****
			//***************************************
			
			string score_temps = GameObject.Find("Text_temps").GetComponent<Text>().text;
			
			//***************************************
			//***** Animation du timer *****
			//***************************************
			anim = GameObject.Find("temps(Clone)").GetComponent<Animation>();
			// Clips are built at runtime, and an empty path targets the animated object itself.
			// The same curve drives the SpriteRenderer alpha and the CanvasGroup alpha, so sprite
			// and UI parts fade together, here from 1 to 0 over the first half second.
			AnimationClip clip_timer = new AnimationClip();
			clip_timer.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  0.0f,  1.0f,  0.5f,  0.0f ));
			clip_timer.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  0.0f,  1.0f,  0.5f,  0.0f ));
			anim.AddClip(clip_timer,"test");
			anim.Play("test");
			
			//***************************************
			//***** creation et correction du bonus de timer *****
			//***************************************
			
			var temps_bonus  = (GameObject) Instantiate(Resources.Load("temps_final"));
			string temps_final = GameObject.Find("Global").GetComponent<Global>().ReadValue("final_temps");
			GameObject.Find("Text_temps_final").GetComponent<Text>().text=temps_final+"  <color=#ffffffff>"+score_temps+"</color>";
			
			//***************************************
			//***** On récupère les informations sur ce niveau *****
			//***************************************
			string menu_cat = PlayerPrefs.GetString("menu_cat");
			// The level number is built from the digits of the scene name, but the character right
			// after each 'k' is skipped. Example: "k3x12" sets the flag at 'k', skips '3', then
			// collects "12", so numero is 12. If no digit is counted, num stays empty and
			// int.Parse throws.
			num = string.Empty;
			string level = Application.loadedLevelName;
			for(int i=0;i<level.Length;i++){
				char numero_level = level[i];
				if(pack=="non"){
					if(Char.IsDigit(numero_level)){
						num = num+numero_level.ToString();
					}
				}
				else{
					pack="non";
					
				}
				char lettre ='k';
				if(numero_level==lettre){
					pack="oui";
				}

			}
			numero = int.Parse(num);

			// Screen height in pixels, reused below for each top-edge conversion in this branch.
			float hauteur = Screen.height;
			
			//***************************************
			//***** On transforme le score en secondes *****
			//***************************************
			int temps_secondes = 0;
			// Converts "mm : ss" to seconds by removing spaces and splitting on ':'. Example: "02
			// : 05" becomes "02:05", then 2*60+5 gives 125. The text needs at least two parts that
			// parse as integers.
			score_temps = score_temps.Replace(" ", string.Empty);
			string[] words = score_temps.Split(':');
			temps_secondes = int.Parse(words[0])*60+int.Parse(words[1]);


			//***************************************
			//***** Pas de premier chiffre, on le met *****
			//***************************************
			if(!PlayerPrefs.HasKey(menu_cat+"Niveau"+numero+"_moyenne")){
				
				// With no stored average for this level, the two lines show the texts read from
				// final_moyenne_no and final_record_no. HSController.GetScores is started only
				// when the key menu_cat+"_datedl" is also absent.
				string moyenne = GameObject.Find("Global").GetComponent<Global>().ReadValue("final_moyenne_no");
				GameObject.Find("Text_temps_moyenne").GetComponent<Text>().text=moyenne;
			
				string record = GameObject.Find("Global").GetComponent<Global>().ReadValue("final_record_no");
				GameObject.Find("Text_temps_record").GetComponent<Text>().text=record;
				if(!PlayerPrefs.HasKey(menu_cat+"_datedl")){
					StartCoroutine(GameObject.Find("Global").GetComponent<HSController>().GetScores(menu_cat));
				}
			}
			else{
				//***************************************
				//***** On met les valeurs correspondant à la constructions des bonus *****
				//***************************************
				string moyenne = GameObject.Find("Global").GetComponent<Global>().ReadValue("final_moyenne");
				// The average and the record are stored as strings of seconds under menu_cat,
				// "Niveau", the level number and a suffix. They are displayed as mm : ss using
				// Floor(s/60) and Floor(s%60), each padded to two digits, so 125 shows as 02 : 05.
				string moyenne_grade = PlayerPrefs.GetString(menu_cat+"Niveau"+numero+"_moyenne");
				var minute_moyenne = Mathf.Floor(float.Parse(moyenne_grade)/60).ToString("00");
				var  seconde_moyenne = Mathf.Floor(float.Parse(moyenne_grade) % 60).ToString("00");
				GameObject.Find("Text_temps_moyenne").GetComponent<Text>().text=moyenne+"  <color=#ffffffff>"+minute_moyenne+" : "+seconde_moyenne+"</color>";
				
				string record = GameObject.Find("Global").GetComponent<Global>().ReadValue("final_record");
				string record_grade = PlayerPrefs.GetString(menu_cat+"Niveau"+numero+"_record");
				var minute_record = Mathf.Floor(float.Parse(record_grade)/60).ToString("00");
				var  seconde_record = Mathf.Floor(float.Parse(record_grade) % 60).ToString("00");
				GameObject.Find("Text_temps_record").GetComponent<Text>().text=record+"  <color=#ffffffff>"+minute_record+" : "+seconde_record+"</color>";
			
				//***************************************
				//***** Trophées *****
				//***************************************
				if(!GameObject.Find("tropheerecord(Clone)")){
					int record_secondes = int.Parse(record_grade);
					int moyenne_secondes = int.Parse(moyenne_grade);
					// Example with a record of 90 and an average of 120: a time of 90 gives the
					// record trophy, 100 gives the plain trophy, and 130 gives none.
					if(temps_secondes<=record_secondes){
						Instantiate(Resources.Load("tropheerecord"),new Vector3(0f,0f,0f), Quaternion.identity);
						GameObject trophee_record = GameObject.Find("tropheerecord(Clone)");
						trophee_record.transform.SetParent(GameObject.Find("Background").transform);
						// The trophy is centred horizontally, top-aligned and placed at z -1. The
						// world top edge is divided by Menu1.scale before being used as a local y;
						// a scale of 0 skips that division, which also avoids dividing by zero.
						Vector3 position_trophee = trophee_record.transform.localPosition;
						position_trophee.x=0f;
						Vector3 hauteur_trophee = new Vector3(0f,trophee_record.collider2D.bounds.size.y,0f);
						Vector3 haut_ecran_trophee = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));
						trophee_record.transform.localScale=new Vector3(1f,1f,1f);
						if(Menu1.scale!=0f){
							position_trophee.y=haut_ecran_trophee.y/Menu1.scale-(hauteur_trophee.y/2);
						}
						else{
							position_trophee.y=haut_ecran_trophee.y-(hauteur_trophee.y/2);
						}
						position_trophee.z=-1f;
						trophee_record.transform.localPosition = position_trophee;
						// The trophee_2 child fades in from 0.5 s to 1 s, after the timer has
						// faded out.
						anim = GameObject.Find("tropheerecord(Clone)/trophee_2").GetComponent<Animation>();
						AnimationClip clip_trophee = new AnimationClip();
						clip_trophee.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  0.5f,  0.0f,  1.0f,  1.0f ));
						anim.AddClip(clip_trophee,"test");
						anim.Play("test");
						// Writes status 2 under the _trophee key for this level, overwriting any
						// earlier value; the plain trophy writes 1 the same way.
						PlayerPrefs.SetInt(menu_cat+"Niveau"+numero+"_trophee",2);
					}
					else if(!GameObject.Find("trophee(Clone)") && temps_secondes<=moyenne_secondes){
						Instantiate(Resources.Load("trophee"),new Vector3(0f,0f,0f), Quaternion.identity);
						GameObject trophee = GameObject.Find("trophee(Clone)");
						trophee.transform.SetParent(GameObject.Find("Background").transform);
						Vector3 position_trophee = trophee.transform.localPosition;
						position_trophee.x=0f;
						Vector3 hauteur_trophee = new Vector3(0f,trophee.collider2D.bounds.size.y,0f);
						Vector3 haut_ecran_trophee = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));
						trophee.transform.localScale=new Vector3(1f,1f,1f);
						if(Menu1.scale!=0f){
							position_trophee.y=haut_ecran_trophee.y/Menu1.scale-(hauteur_trophee.y/2);
						}
						else{
							position_trophee.y=haut_ecran_trophee.y-(hauteur_trophee.y/2);
						}
						position_trophee.z=-1f;
						trophee.transform.localPosition = position_trophee;
						anim = GameObject.Find("trophee(Clone)/trophee_1").GetComponent<Animation>();
						AnimationClip clip_trophee = new AnimationClip();
						clip_trophee.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  0.5f,  0.0f,  1.0f,  1.0f ));
						anim.AddClip(clip_trophee,"test");
						anim.Play("test");
						PlayerPrefs.SetInt(menu_cat+"Niveau"+numero+"_trophee",1);
					}
				}
			}
			// The time in seconds is posted for every won level, under the same key prefix as the
			// stored average and record, through the HSController on the Global object.
			StartCoroutine(GameObject.Find("Global").GetComponent<HSController>().PostScores(menu_cat+"Niveau"+numero, temps_secondes));
			
			
			
			//***************************************
			//***** On détruit les oxos *****
			//***************************************
			if(GameObject.Find("Jaune_main_level")){
					// Any error-reaction oxo still on screen is removed before the result screen
					// is built.
					Destroy(GameObject.Find("Jaune_main_level"));
				}
			if(GameObject.Find("Rouge_main_level")){
					Destroy(GameObject.Find("Rouge_main_level"));
				}
			if(GameObject.Find("Bleu_main_level")){
					Destroy(GameObject.Find("Bleu_main_level"));
				}
			if(GameObject.Find("Vert_main_level")){
					Destroy(GameObject.Find("Vert_main_level"));
				}
			//***************************************
			//***** On anime la couleur *****
			//***************************************
			anim = GameObject.Find("Couleur").GetComponent<Animation>();
			// Couleur plays its prebuilt Level_couleur_finish clip, and the buttons below play the
			// prebuilt Level_bouton_finish clip.
			anim.Play("Level_couleur_finish");
			
			//***************************************
			//***** On anime les boutons *****
			//***************************************
			if(GameObject.Find("zoom+")){
				// The zoom button that exists decides which Animation plays. When only
				// zoom-(Clone) exists the board is zoomed, and that case also restores the map
				// layout before the finish animations.
				anim = GameObject.Find("zoom+").GetComponent<Animation>();
			}
			else if(GameObject.Find("zoom+(Clone)")){
				anim = GameObject.Find("zoom+(Clone)").GetComponent<Animation>();
			}
			else{
				anim = GameObject.Find("zoom-(Clone)").GetComponent<Animation>();
				// on détruit la boite du dézoom
				GameObject gO = GameObject.Find("/Canvas(Clone)");
				// DestroyImmediate removes the root Canvas(Clone) at once, so later Finds in this
				// same frame no longer see it.
				DestroyImmediate(gO);
				float hauteur_zoom = Screen.height;
				RectTransform context_trans= GameObject.Find("Scroll").GetComponent<RectTransform>();
				//***************************************
				//***** On trouve la hauteur de la case titre *****
				//***************************************
				string texte_categorie_zoom = PlayerPrefs.GetString("menu_cat");
				// The title box height comes from Titre_<category>_menu2, or from
				// Titre_vierge_menu2 when no category title exists; it sets how far below the top
				// edge the map is placed.
				GameObject forme_zoom = GameObject.Find("Titre_"+texte_categorie_zoom+"_menu2");
				if(!forme_zoom){
					forme_zoom= GameObject.Find("Titre_vierge_menu2");
				}
				this.hauteur_max2 = new Vector3(0f,forme_zoom.collider2D.bounds.size.y,0f);
				//***************************************
				//***** On place la carte en haut*****
				//***************************************
				GameObject.Find("Scroll").transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2,hauteur_zoom,1));
				// The map centre is first moved to the top centre of the screen. It is then
				// lowered by half its scaled rect height plus 1.1 title heights. Example: a rect
				// height of 10, scale y of 1 and title height of 2 lower it by 5 + 2.2 = 7.2
				// units.
				GameObject.Find("Scroll").transform.position =new Vector3(0,GameObject.Find("Scroll").transform.position.y-(context_trans.rect.height/2*context_trans.localScale.y+hauteur_max2.y*1.1f),0f);

				GameObject content = GameObject.Find("/Background/Middleground/Scroll/Content");
				Transform[] allChildren = content.GetComponentsInChildren<Transform>();
				foreach (Transform child in allChildren){
					// Every object under Content is moved to layer 0, Unity's Default layer.
					child.gameObject.layer =0;
				}
				// Both sizeDelta axes shrink by a factor of 1.5; for example, 600 by 900 becomes
				// 400 by 600.
				GameObject.Find("Scroll").GetComponent<RectTransform>().sizeDelta = new Vector2(GameObject.Find("Scroll").GetComponent<RectTransform>().sizeDelta.x/1.5f,GameObject.Find("Scroll").GetComponent<RectTransform>().sizeDelta.y/1.5f);
				// The map then ends at the position saved by Zoom, which this class also keeps in
				// its static scroll_position.
				scroll_position = Zoom.scroll_position;
				GameObject.Find("Scroll").transform.position = scroll_position;
			}
			anim.Play("Level_bouton_finish");
			anim = GameObject.Find("annuler").GetComponent<Animation>();
			anim.Play("Level_bouton_finish");
			anim = GameObject.Find("gomme").GetComponent<Animation>();
			anim.Play("Level_bouton_finish");
			anim = GameObject.Find("hints").GetComponent<Animation>();
			anim.Play("Level_bouton_finish");
			
			// Only when option.ouvert is "true", Option_level slides down by the height of
			// Option_ouvert_level over half a second, while an x curve holds its current x. When
			// Menu1.scale is non-zero, both ends of each curve are divided by it.
			if(option.ouvert=="true"){
				
				anim = GameObject.Find("Option_level").GetComponent<Animation>();
				AnimationClip clip_option_bouton = new AnimationClip();
				if(Menu1.scale!=0f){
					clip_option_bouton.SetCurve(string.Empty, typeof(Transform),"localPosition.y", AnimationCurve.Linear(  0f,  GameObject.Find("Option_level").transform.position.y/Menu1.scale,  0.5f,  (GameObject.Find("Option_level").transform.position.y-GameObject.Find("Option_ouvert_level").collider2D.bounds.size.y)/Menu1.scale  ));
					clip_option_bouton.SetCurve(string.Empty, typeof(Transform), "localPosition.x", AnimationCurve.Linear(  0.0f,  GameObject.Find("Option_level").transform.position.x/Menu1.scale,  0.5f,  GameObject.Find("Option_level").transform.position.x/Menu1.scale));
				}
				else{
					clip_option_bouton.SetCurve(string.Empty, typeof(Transform),"localPosition.y", AnimationCurve.Linear(  0f,  GameObject.Find("Option_level").transform.position.y,  0.5f,  GameObject.Find("Option_level").transform.position.y-GameObject.Find("Option_ouvert_level").collider2D.bounds.size.y  ));
					clip_option_bouton.SetCurve(string.Empty, typeof(Transform), "localPosition.x", AnimationCurve.Linear(  0.0f,  GameObject.Find("Option_level").transform.position.x,  0.5f,  GameObject.Find("Option_level").transform.position.x));
				}
				anim.AddClip(clip_option_bouton,"test");
				anim.Play("test");
			}
			// The nested Option_level child plays the button finish clip whether or not the panel
			// was open.
			anim = GameObject.Find("Option_level/Option_level").GetComponent<Animation>();
			anim.Play("Level_bouton_finish");
			
			//***************************************
			//***** On agrandi la map *****
			//***************************************
			anim = GameObject.Find("Scroll").GetComponent<Animation>();
			float hauteur2 = Screen.height;
			// The map's target height is one 3.2th of the screen height above the bottom edge.
			// Example: a 1920-pixel screen gives screen y 600, which is then converted to world
			// units at depth 1.
			Vector3 milieu = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur2/3.2f,1));
			AnimationClip clip_scroll = new AnimationClip();

			// Between 0.5 s and 1 s the map moves to that height, keeps its x, and grows to scale
			// 2 on x and y. When Menu1.scale is non-zero, the positions and the target scale are
			// divided by it, and z scale ends at its current value divided by it.
			if(Menu1.scale!=0f){
				clip_scroll.SetCurve(string.Empty, typeof(Transform),"localPosition.y", AnimationCurve.Linear(  0.5f,GameObject.Find("Scroll").transform.position.y/Menu1.scale,  1.0f,  milieu.y/Menu1.scale  ));
				clip_scroll.SetCurve(string.Empty, typeof(Transform), "localPosition.x", AnimationCurve.Linear(  0.5f,  GameObject.Find("Scroll").transform.position.x/Menu1.scale,  1.0f,  GameObject.Find("Scroll").transform.position.x/Menu1.scale));
				clip_scroll.SetCurve(string.Empty, typeof(Transform), "localScale.y", AnimationCurve.Linear(  0.5f,  GameObject.Find("Scroll").transform.localScale.y,  1.0f,  2/Menu1.scale  ));
				clip_scroll.SetCurve(string.Empty, typeof(Transform), "localScale.x", AnimationCurve.Linear(  0.5f,  GameObject.Find("Scroll").transform.localScale.x,  1.0f,  2/Menu1.scale  ));
				clip_scroll.SetCurve(string.Empty, typeof(Transform), "localScale.z", AnimationCurve.Linear(  0.5f,  GameObject.Find("Scroll").transform.localScale.z,  1.0f,  GameObject.Find("Scroll").transform.localScale.z/Menu1.scale  ));
			}
			else{
				clip_scroll.SetCurve(string.Empty, typeof(Transform),"localPosition.y", AnimationCurve.Linear(  0.5f,GameObject.Find("Scroll").transform.position.y,  1.0f,  milieu.y  ));
				clip_scroll.SetCurve(string.Empty, typeof(Transform), "localPosition.x", AnimationCurve.Linear(  0.5f,  GameObject.Find("Scroll").transform.position.x,  1.0f,  GameObject.Find("Scroll").transform.position.x));
				clip_scroll.SetCurve(string.Empty, typeof(Transform), "localScale.y", AnimationCurve.Linear(  0.5f,  GameObject.Find("Scroll").transform.localScale.y,  1.0f,  2f  ));
				clip_scroll.SetCurve(string.Empty, typeof(Transform), "localScale.x", AnimationCurve.Linear(  0.5f,  GameObject.Find("Scroll").transform.localScale.x,  1.0f,  2f  ));
				clip_scroll.SetCurve(string.Empty, typeof(Transform), "localScale.z", AnimationCurve.Linear(  0.5f,  GameObject.Find("Scroll").transform.localScale.z,  1.0f,  GameObject.Find("Scroll").transform.localScale.z  ));
			}

			anim.AddClip(clip_scroll,"test");
			anim.Play("test");
			
			//***************************************
			//***** On envoit le titre sur l'écran *****
			//***************************************
			string texte_categorie = PlayerPrefs.GetString("menu_cat");
			// If no category title exists, the blank title is used, and its long sprite is loaded
			// under the name vierge.
			GameObject forme = GameObject.Find("Titre_"+texte_categorie+"_menu2");
			if(!forme){
					forme= GameObject.Find("Titre_vierge_menu2");
					texte_categorie = "vierge";
			}
			
			//***************************************
			//***** Calcul du titre *****
			//***************************************
			//On trouve la hauteur de la case titre
			this.hauteur_max = new Vector3(0f,forme.collider2D.bounds.size.y,0f);
			// The title's height is taken before the sprite swap (hauteur_max) and again after the
			// collider is set to 5.6 units tall (hauteur_max2); the difference between the two
			// sets where the slide starts.
			forme.GetComponent<SpriteRenderer>().sprite = Resources.Load("Background/level/Titre_long_"+texte_categorie, typeof(Sprite)) as Sprite;
			BoxCollider2D collider_level = ((BoxCollider2D) forme.collider2D);
			collider_level.size =new Vector3(forme.collider2D.bounds.size.x,5.6f, 0);//taille de la case titre
			this.hauteur_max2 = new Vector3(0f,forme.collider2D.bounds.size.y,0f);//com obtenir la hauteur sans la valeur z
			Vector3 haut_ecran = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));
			// Start y = top - h2/2 + (h2 - h1), which keeps the bottom edge where the short
			// title's bottom was and pushes the extra length above the screen; the clip then
			// slides it to top - h2/2. Example: top 10, h1 2, h2 5.6 give a start of 10.8 and an
			// end of 7.2.
			forme.transform.position =new Vector3(0,haut_ecran.y-(hauteur_max2.y/2)+(hauteur_max2.y-hauteur_max.y),10f);
			anim = forme.GetComponent<Animation>();
			AnimationClip clip_titre = new AnimationClip();
			if(Menu1.scale!=0f){
				clip_titre.SetCurve(string.Empty, typeof(Transform),"localPosition.y", AnimationCurve.Linear(  0.5f,  haut_ecran.y/Menu1.scale-(hauteur_max2.y/2)+(hauteur_max2.y-hauteur_max.y),  1.0f,  haut_ecran.y/Menu1.scale-(hauteur_max2.y/2)  ));
			}
			else{
				clip_titre.SetCurve(string.Empty, typeof(Transform),"localPosition.y", AnimationCurve.Linear(  0.5f,  haut_ecran.y-(hauteur_max2.y/2)+(hauteur_max2.y-hauteur_max.y),  1.0f,  haut_ecran.y-(hauteur_max2.y/2)  ));
			}
			anim.AddClip(clip_titre, "test");
			anim.Play("test");
			
			//***************************************
			//***** On cherche le texte, on le change et on affiche la forme dans le temps*****
			//***************************************
			string texte = PlayerPrefs.GetString("menu_cat");
			// When the blank title is in the scene, the prefab in case_titre_tab named after the
			// category is spawned over it. It gets the long sprite and a collider 5.6 units tall,
			// then drops from y 15 to top alignment between 1 s and 1.5 s. If no prefab name
			// matches, nothing is spawned.
			if(GameObject.Find("Titre_vierge_menu2")){
				for(int i=0;i<case_titre_tab.Length;i++){
					if(case_titre_tab[i].name==("Titre_"+texte+"_menu2")){
						Instantiate(case_titre_tab[i],new Vector3(0f,0f,0f), Quaternion.identity);
						GameObject forme2 = GameObject.Find("Titre_"+texte+"_menu2(Clone)");
						forme2.transform.SetParent(GameObject.Find("Background").transform);
						Vector3 new_position= forme2.transform.localPosition;
						new_position.x=0f;
						new_position.z=0f;
						forme2.transform.localPosition = new_position;
				
						//On trouve la hauteur de la case titre
						this.hauteur_max = new Vector3(0f,forme2.collider2D.bounds.size.y,0f);
						haut_ecran = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));
						forme2.transform.localScale=new Vector3(1f,1f,1f);
						forme2.GetComponent<SpriteRenderer>().sprite = Resources.Load("Background/level/Titre_long_"+texte, typeof(Sprite)) as Sprite;
						BoxCollider2D collider_texte = ((BoxCollider2D) forme2.collider2D);
						collider_texte.size =new Vector3(forme2.collider2D.bounds.size.x,5.6f, 0);//taille de la case titre
						this.hauteur_max2 = new Vector3(0f,forme2.collider2D.bounds.size.y,0f);//com obtenir la hauteur sans la valeur z
						anim = forme2.GetComponent<Animation>();
						AnimationClip clip_titre2 = new AnimationClip();
						if(Menu1.scale!=0f){
							clip_titre2.SetCurve(string.Empty, typeof(Transform),"localPosition.y", AnimationCurve.Linear(  1.0f,  15f,  1.5f,  haut_ecran.y/Menu1.scale-(hauteur_max2.y/2)  ));
						}
						else{
							clip_titre2.SetCurve(string.Empty, typeof(Transform),"localPosition.y", AnimationCurve.Linear(  1.0f,  15f,  1.5f,  haut_ecran.y-(hauteur_max2.y/2)  ));
						}
						anim.AddClip(clip_titre2, "test");
						anim.Play("test");
						// The colour is given as 0–255 components divided by 255, because Unity's
						// Color expects values from 0 to 1.
						GameObject.Find("Text_level").GetComponent<Text>().color = new Color(248.0f/255.0f,221.0f/255.0f,157.0f/255.0f);
					}
				}
			}
			
			//***************************************
			//********** Parfait ****
			//***************************************
			if(parfait=="true" && !GameObject.Find("parfait(Clone)")){
				
				// The star copy is expected to be named parfait(Clone). It is placed centred,
				// top-aligned and at z -1, using the same Menu1.scale rule as the trophies.
				Instantiate(etoile,new Vector3(0f,0f,0f), Quaternion.identity);
				GameObject Etoile = GameObject.Find("parfait(Clone)");
				Etoile.transform.SetParent(GameObject.Find("Background").transform);
				Vector3 new_position= Etoile.transform.localPosition;
				new_position.x=0f;
				
				
				//On trouve la hauteur de la case titre
				this.hauteur_max = new Vector3(0f,Etoile.collider2D.bounds.size.y,0f);
				haut_ecran = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));

					
				Etoile.transform.localScale=new Vector3(1f,1f,1f);
				if(Menu1.scale!=0f){
					new_position.y=haut_ecran.y/Menu1.scale-(hauteur_max.y/2);
					
				}
				else{
					new_position.y=haut_ecran.y-(hauteur_max.y/2);
				}
				
				
				new_position.z=-1f;
				Etoile.transform.localPosition = new_position;
			}
				
			//***************************************
			//***** On fige le niveau *****
			//***************************************
			
			GameObject colliders = GameObject.Find("/Background/Middleground/Scroll/Content/Forme1");
			
			// Each child of Forme1 holds a lignevalid component, and the objects named by its
			// origine and arrivee have their colliders turned off to freeze the board. These names
			// are looked up across the whole scene, so they must be unique.
			foreach(Transform child in colliders.transform){
				string origine = child.GetComponent<lignevalid>().origine.name;
				GameObject.Find(origine).collider2D.enabled =false;
				string arrivee = child.GetComponent<lignevalid>().arrivee.name;
				GameObject.Find(arrivee).collider2D.enabled =false;
			}
			
			// The toolbar buttons lose their colliders as well. Each zoom button is checked before
			// use because only some of them exist at a time.
			GameObject.Find("annuler").collider2D.enabled =false;
			GameObject.Find("Option_level").collider2D.enabled =false;
			GameObject.Find("hints").collider2D.enabled =false;
			GameObject.Find("gomme").collider2D.enabled =false;
			if(GameObject.Find("zoom+")){
				GameObject.Find("zoom+").collider2D.enabled =false;
			}
			if(GameObject.Find("zoom+(Clone)")){
				GameObject.Find("zoom+(Clone)").collider2D.enabled =false;
			}
			if(GameObject.Find("zoom-(Clone)")){
				GameObject.Find("zoom-(Clone)").collider2D.enabled =false;
			}
			score = "true";
			
			//***************************************
			//***** On fait le bouton recommencer *****
			//***************************************
			Instantiate(reset_bouton,new Vector3(0,0,0),Quaternion.identity);
			// The reset copy is expected to be named Reset(Clone). The finish phrase and the share
			// panel are placed relative to it, so it has to be created before them.
			GameObject reset_level = GameObject.Find("Reset(Clone)");
			reset_level.transform.SetParent(GameObject.Find("Background").transform);
			reset_level.transform.localScale=new Vector3(1f,1f,1f);
			Vector3 new_position2= reset_level.transform.position;
			new_position2.x=0f;
			
			//On trouve la hauteur du bouton
			this.hauteur_max = new Vector3(0f,reset_level.transform.renderer.bounds.size.y,0f);
			//On récupère les valeurs hauteur écran
			haut_ecran = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur,1));
			
			// The top-edge terms cancel, leaving level.y - h/2 - levelHeight/2.8, where
			// levelHeight = sizeDelta.y × localScale.y, multiplied by Menu1.scale when that is
			// non-zero. Example: level at y 2, reset height 1 and level height 7 give 2 - 0.5 -
			// 2.5 = -1. This is a world position.
			if(Menu1.scale!=0f){
				new_position2.y= ((haut_ecran.y-(hauteur_max.y/2))-((haut_ecran.y)-GameObject.Find("level").transform.position.y))-GameObject.Find("level").GetComponent<RectTransform>().sizeDelta.y*GameObject.Find("level").GetComponent<RectTransform>().localScale.y*Menu1.scale/2.8f;
			}
			else{
				new_position2.y=((haut_ecran.y-(hauteur_max.y/2))-((haut_ecran.y)-GameObject.Find("level").transform.position.y))-GameObject.Find("level").GetComponent<RectTransform>().sizeDelta.y*GameObject.Find("level").GetComponent<RectTransform>().localScale.y/2.8f;
			}
			new_position2.z=-1f;

			reset_level.transform.position =new_position2;
			
			anim = reset_level.GetComponent<Animation>();
			AnimationClip clip_reset = new AnimationClip();
			// The reset button fades in from 1.5 s to 2 s, and the side bonuses below use the same
			// timing.
			clip_reset.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  1.5f,  0.0f,  2.0f,  1.0f ));
			clip_reset.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  1.5f,  0.0f,  2.0f,  1.0f ));
			anim.AddClip(clip_reset,"test");
			anim.Play("test");
			
			//***************************************
			//********* Bonus gauche *****
			//***************************************
			GameObject.Find("Gauche_level").transform.SetParent(GameObject.Find("Background").transform);
			// The left bonus takes the reset row's y and sits 1.5 reset heights left of centre,
			// because hauteur_max still holds the reset height; the right bonus mirrors it.
			// Example: a reset height of 1 gives x -1.5 and +1.5.
			Vector3 new_position_bonus= GameObject.Find("Gauche_level").transform.position;
			
			
			//On place le bonus compteur gauche pour l'animer
			if(Menu1.scale!=0f){
				new_position_bonus.x=0f-(hauteur_max.y*1.5f);
				new_position_bonus.y=(haut_ecran.y-(hauteur_max.y/2))-((haut_ecran.y)-GameObject.Find("level").transform.position.y)-GameObject.Find("level").GetComponent<RectTransform>().sizeDelta.y*GameObject.Find("level").GetComponent<RectTransform>().localScale.y*Menu1.scale/2.8f;
			}
			else{
				new_position_bonus.x=0f-(hauteur_max.y*1.5f);
				new_position_bonus.y= ((haut_ecran.y-(hauteur_max.y/2))-((haut_ecran.y)-GameObject.Find("level").transform.position.y))-GameObject.Find("level").GetComponent<RectTransform>().sizeDelta.y*GameObject.Find("level").GetComponent<RectTransform>().localScale.y/2.8f;
			}
			GameObject.Find("Gauche_level").transform.position=new_position_bonus;
			
			//On met l'animation nécessaire
			anim = GameObject.Find("Gauche_level").GetComponent<Animation>();
			AnimationClip clip_gauche = new AnimationClip();
			clip_gauche.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  1.5f,  0.0f,  2.0f,  1.0f ));
			clip_gauche.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  1.5f,  0.0f,  2.0f,  1.0f ));
			anim.AddClip(clip_gauche,"test");
			anim.Play("test");
			
			//***************************************
			//********* Bonus droite *****
			//***************************************

			GameObject.Find("Droite_level").transform.SetParent(GameObject.Find("Background").transform);
			Vector3 new_position_bonus2= GameObject.Find("Droite_level").transform.position;
			
			
			//On place le bonus compteur droite pour l'animer
			if(Menu1.scale!=0f){
				new_position_bonus2.x=0f+(hauteur_max.y*1.5f);
				new_position_bonus2.y=(haut_ecran.y-(hauteur_max.y/2))-((haut_ecran.y)-GameObject.Find("level").transform.position.y)-GameObject.Find("level").GetComponent<RectTransform>().sizeDelta.y*GameObject.Find("level").GetComponent<RectTransform>().localScale.y*Menu1.scale/2.8f;
			}
			else{
				new_position_bonus2.x=0f+(hauteur_max.y*1.5f);
				new_position_bonus2.y= ((haut_ecran.y-(hauteur_max.y/2))-((haut_ecran.y)-GameObject.Find("level").transform.position.y))-GameObject.Find("level").GetComponent<RectTransform>().sizeDelta.y*GameObject.Find("level").GetComponent<RectTransform>().localScale.y/2.8f;
			}
			GameObject.Find("Droite_level").transform.position=new_position_bonus2;
			//On met l'animation nécessaire
			anim = GameObject.Find("Droite_level").GetComponent<Animation>();
			AnimationClip clip_droite = new AnimationClip();
			clip_droite.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  1.5f,  0.0f,  2.0f,  1.0f ));
			clip_droite.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  1.5f,  0.0f,  2.0f,  1.0f ));
			anim.AddClip(clip_droite,"test");
			anim.Play("test");
			
			// The temps_final copy sits just outside the right bonus, at 1.12 times its x, at a
			// fixed world y of 7.17, and fades in from 0.5 s to 1 s.
			temps_bonus.transform.position = new Vector3(new_position_bonus2.x*1.12f,7.17f,0f);
			
			anim = GameObject.Find("temps_final(Clone)").GetComponent<Animation>();
			AnimationClip clip_bonus = new AnimationClip();
			clip_bonus.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  0.5f,  0.0f,  1.0f,  1.0f ));
			clip_bonus.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  0.5f,  0.0f,  1.0f,  1.0f ));
			anim.AddClip(clip_bonus,"test");
			anim.Play("test");

			//***************************************
			//***** On affiche le texte associé à la couleur *****
			//***************************************
		if(PlayerPrefs.HasKey("oxo")){
				// The colour is read again with the same default, because the error branch may
				// never have run.
				oxo = PlayerPrefs.GetString("oxo");
			}
			else{
				oxo="Jaune";
				PlayerPrefs.SetString("oxo","Jaune");
			}
			// The finish blocks mirror the error ones with the _finish prefabs, _finish_good
			// phrase keys and fin sounds. Yellow draws 1 to 22, while the other colours draw 1 to
			// 6, each different from j. No earlier finish copy is destroyed first, since this
			// branch runs once.
			if(oxo=="Jaune"){
				if(PlayerPrefs.GetInt("audio")==1){
					son=GameObject.Find("Audio2").GetComponent<AudioSource>();
					son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundfinjaune;
					son.Play();
				}
				//on fait apparaitre l'oxo de la bonne couleur
				Instantiate(oxo_jaune_finish,new Vector3(-3.68f,-15f,0.0f),Quaternion.identity);
				GOoxo = GameObject.Find("Jaune_level_finish(Clone)");
				
				//on récupère la phrase
				int aleatoire=UnityEngine.Random.Range(1,23);
				while(aleatoire==j){
					aleatoire=UnityEngine.Random.Range(1,23);
				}
				j=aleatoire;
				string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_jaune_finish_good"+j);
				GameObject.Find("Jaune_level_finish(Clone)/Object_text/Text").GetComponent<Text>().text=bulle;
				GOoxo.transform.SetParent(GameObject.Find("Background").transform);
				GOoxo.transform.localScale=new Vector3(1f,1f,1f);

		//***************************************
		//***** On calcul la hauteur du texte *****
		//***************************************
				float hauteur3 = Screen.height;
				this.hauteur_max = new Vector3(0f,GOoxo.collider2D.bounds.size.y,0f);
				Vector3 haut_ecran3 = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur3,1));
				// x is 0 and, after the top-edge terms cancel, y = reset.y - resetHeight/2 - h/2,
				// so the phrase hangs directly below the reset button with the edges touching.
				// Example: reset at y -1 with height 1 and a phrase height of 2 give -2.5.
				GOoxo.transform.position =new Vector3(0f,haut_ecran3.y-(hauteur_max.y/2)-(haut_ecran3.y-GameObject.Find("Reset(Clone)").transform.position.y)-GameObject.Find("Reset(Clone)").transform.collider2D.bounds.size.y/2,-1f);
				// Renamed without "(Clone)", as the error copies are.
				GOoxo.transform.name = "Jaune_level_finish";
				anim = GOoxo.GetComponent<Animation>();
				AnimationClip clip = new AnimationClip();
				// Fades in from 2 s to 2.5 s, after the reset button has appeared.
				clip.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  2.0f,  0.0f,  2.5f,  1.0f ));
				clip.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  2.0f,  0.0f,  2.5f,  1.0f ));
				anim.AddClip(clip,"test");
				anim.Play("test");
			}
if(oxo=="Rouge"){
				if(PlayerPrefs.GetInt("audio")==1){
					son=GameObject.Find("Audio2").GetComponent<AudioSource>();
					son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundfinrouge;
					son.Play();
				}
				//on fait apparaitre l'oxo de la bonne couleur
			Instantiate(oxo_rouge_finish,new Vector3(-3.68f,-15f,0.0f),Quaternion.identity);
			GOoxo = GameObject.Find("Rouge_level_finish(Clone)");
			//on récupère la phrase
			int aleatoire=UnityEngine.Random.Range(1,7);
			while(aleatoire==j){
				aleatoire=UnityEngine.Random.Range(1,7);
			}
			j=aleatoire;
			string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_rouge_finish_good"+j);
			GameObject.Find("Rouge_level_finish(Clone)/Object_text/Text").GetComponent<Text>().text=bulle;
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			GOoxo.transform.localScale=new Vector3(1f,1f,1f);

			//***************************************
			//***** On calcul la hauteur du texte *****
			//***************************************
			float hauteur3 = Screen.height;
			this.hauteur_max = new Vector3(0f,GOoxo.collider2D.bounds.size.y,0f);
			Vector3 haut_ecran3 = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur3,1));
			GOoxo.transform.position =new Vector3(0f,haut_ecran3.y-(hauteur_max.y/2)-(haut_ecran3.y-GameObject.Find("Reset(Clone)").transform.position.y)-GameObject.Find("Reset(Clone)").transform.collider2D.bounds.size.y/2,-1f);
			GOoxo.transform.name = "Rouge_level_finish";
			anim = GOoxo.GetComponent<Animation>();
			AnimationClip clip = new AnimationClip();
			clip.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  2.0f,  0.0f,  2.5f,  1.0f ));
			clip.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  2.0f,  0.0f,  2.5f,  1.0f ));
			anim.AddClip(clip,"test");
			anim.Play("test");
		}
		if(oxo=="Bleu"){
					if(PlayerPrefs.GetInt("audio")==1){
						son=GameObject.Find("Audio2").GetComponent<AudioSource>();
						son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundfinbleu;
						son.Play();
					}
			//on fait apparaitre l'oxo de la bonne couleur
				Instantiate(oxo_bleu_finish,new Vector3(-3.68f,-15f,0.0f),Quaternion.identity);
				GOoxo = GameObject.Find("Bleu_level_finish(Clone)");
				//on récupère la phrase
				int aleatoire=UnityEngine.Random.Range(1,7);
				while(aleatoire==j){
					aleatoire=UnityEngine.Random.Range(1,7);
				}
				j=aleatoire;
				string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_bleu_finish_good"+j);
				GameObject.Find("Bleu_level_finish(Clone)/Object_text/Text").GetComponent<Text>().text=bulle;
				GOoxo.transform.SetParent(GameObject.Find("Background").transform);
				GOoxo.transform.localScale=new Vector3(1f,1f,1f);

				//***************************************
				//***** On calcul la hauteur du texte *****
				//***************************************
				float hauteur3 = Screen.height;
				this.hauteur_max = new Vector3(0f,GOoxo.collider2D.bounds.size.y,0f);
				Vector3 haut_ecran3 = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur3,1));
				GOoxo.transform.position =new Vector3(0f,haut_ecran3.y-(hauteur_max.y/2)-(haut_ecran3.y-GameObject.Find("Reset(Clone)").transform.position.y)-GameObject.Find("Reset(Clone)").transform.collider2D.bounds.size.y/2,-1f);
				GOoxo.transform.name = "Bleu_level_finish";
				anim = GOoxo.GetComponent<Animation>();
				AnimationClip clip = new AnimationClip();
				clip.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  2.0f,  0.0f,  2.5f,  1.0f ));
				clip.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  2.0f,  0.0f,  2.5f,  1.0f ));
				anim.AddClip(clip,"test");
				anim.Play("test");
			}
if(oxo=="Vert"){
					if(PlayerPrefs.GetInt("audio")==1){
						son=GameObject.Find("Audio2").GetComponent<AudioSource>();
						son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundfinvert;
						son.Play();
					}
			//on fait apparaitre l'oxo de la bonne couleur
				Instantiate(oxo_vert_finish,new Vector3(-3.68f,-15f,0.0f),Quaternion.identity);
				GOoxo = GameObject.Find("Vert_level_finish(Clone)");
				//on récupère la phrase
				int aleatoire=UnityEngine.Random.Range(1,7);
				while(aleatoire==j){
					aleatoire=UnityEngine.Random.Range(1,7);
				}
				j=aleatoire;
				string bulle = GameObject.Find("Global").GetComponent<Global>().ReadValue("bulle_vert_finish_good"+j);
				GameObject.Find("Vert_level_finish(Clone)/Object_text/Text").GetComponent<Text>().text=bulle;
				GOoxo.transform.SetParent(GameObject.Find("Background").transform);
				GOoxo.transform.localScale=new Vector3(1f,1f,1f);

				//***************************************
				//***** On calcul la hauteur du texte *****
				//***************************************
				float hauteur3 = Screen.height;
				this.hauteur_max = new Vector3(0f,GOoxo.collider2D.bounds.size.y,0f);
				Vector3 haut_ecran3 = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur3,1));
				GOoxo.transform.position =new Vector3(0f,haut_ecran3.y-(hauteur_max.y/2)-(haut_ecran3.y-GameObject.Find("Reset(Clone)").transform.position.y)-GameObject.Find("Reset(Clone)").transform.collider2D.bounds.size.y/2,-1f);
				GOoxo.transform.name = "Vert_level_finish";
				anim = GOoxo.GetComponent<Animation>();
				AnimationClip clip = new AnimationClip();
				clip.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  2.0f,  0.0f,  2.5f,  1.0f ));
				clip.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  2.0f,  0.0f,  2.5f,  1.0f ));
				anim.AddClip(clip,"test");
				anim.Play("test");
			}
			//***************************************
			//********* Fb share off *****
			//***************************************
			Instantiate(fb_share_off,new Vector3(-3.68f,-15f,0.0f),Quaternion.identity);
			// The share panel copy is expected to be named Fb_off(Clone), and its Fb_off_text
			// shows the text read from fb_finish.
			GameObject fb_off = GameObject.Find("Fb_off(Clone)");
			string share_text = GameObject.Find("Global").GetComponent<Global>().ReadValue("fb_finish");
			GameObject.Find("Fb_off(Clone)/Object_text/Fb_off_text").GetComponent<Text>().text=share_text;
			fb_off.transform.SetParent(GameObject.Find("Background").transform);
			fb_off.transform.localScale=new Vector3(1f,1f,1f);
			float hauteur4 = Screen.height;
			this.hauteur_max = new Vector3(0f,fb_off.collider2D.bounds.size.y,0f);
			Vector3 haut_ecran4 = Camera.main.ScreenToWorldPoint(new Vector3(0,hauteur4,1));
			// x is 2.2 panel heights left of centre, and y = reset.y - resetHeight/2 - h/1.5,
			// which is a little lower than the half-height rule used for the phrase. It fades in
			// last, from 2.5 s to 3 s.
			fb_off.transform.position =new Vector3(0f-hauteur_max.y*2.2f,haut_ecran4.y-(hauteur_max.y/1.5f)-(haut_ecran4.y-GameObject.Find("Reset(Clone)").transform.position.y)-GameObject.Find("Reset(Clone)").transform.collider2D.bounds.size.y/2,-1f);
			anim = fb_off.GetComponent<Animation>();
				AnimationClip clip_fb = new AnimationClip();
				clip_fb.SetCurve(string.Empty, typeof(SpriteRenderer),"m_Color.a", AnimationCurve.Linear(  2.5f,  0.0f,  3.0f,  1.0f ));
				clip_fb.SetCurve(string.Empty, typeof(CanvasGroup), "m_Alpha", AnimationCurve.Linear(  2.5f,  0.0f,  3.0f,  1.0f ));
				anim.AddClip(clip_fb,"test");
				anim.Play("test");
			
			//***************************************
			//********* Parfait ****
			//***************************************
			string menu_cat2 = PlayerPrefs.GetString("menu_cat");
			// Same scene-name parse as earlier; pack is a field and is not reset before this pass.
			num = string.Empty;
			string level2 = Application.loadedLevelName;
			for(int i=0;i<level2.Length;i++){
				char numero_level = level2[i];
				if(pack=="non"){
					if(Char.IsDigit(numero_level)){
						num = num+numero_level.ToString();
					}
				}
				else{
					pack="non";
					
				}
				char lettre ='k';
				if(numero_level==lettre){
					pack="oui";
				}

			}
			numero = int.Parse(num);
			// Completion status is stored under menu_cat+"Niveau"+number. A perfect run writes 2
			// in every case; any other win writes 1 only if no status exists yet, so an earlier 2
			// is never lowered to 1.
			if(parfait=="true"){
				PlayerPrefs.SetInt(menu_cat2+"Niveau"+numero,2);
			}
			else if(!PlayerPrefs.HasKey(menu_cat2+"Niveau"+numero)){
				PlayerPrefs.SetInt(menu_cat2+"Niveau"+numero,1);
			}
			
			// For each child of Verrouille, any PlayerPrefs key made of the scene name plus that
			// child's ligne.axe is deleted.
			verouiller = GameObject.Find("/Background/Middleground/Scroll/Content/Foreground/Verrouille");
			foreach(Transform child in verouiller.transform){
				if(PlayerPrefs.HasKey(Application.loadedLevelName+child.GetComponent<ligne>().axe)){
					PlayerPrefs.DeleteKey(Application.loadedLevelName+child.GetComponent<ligne>().axe);
				}
			}
			// Closes the win branch for good; without it, every later frame would rebuild the
			// result screen and post the score again.
			gagne="true";
			
		}
		
	}
}
