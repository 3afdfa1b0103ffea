/*
 * Builds the level screen on start. It may request an interstitial ad and scales the background by
 * Menu1.scale. When a menu category is stored, it drops the category title, completion badges,
 * level number and color row in from above the screen, and sizes the scroll area under them. It
 * then counts finished levels across Menu1_5.nombre_level_categorie to decide whether to show a
 * rating panel, and spawns a timer. Start writes Global.start_timer, and Update reads it each
 * frame to show the elapsed time, minus two seconds, as minutes and seconds.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;

public class level : MonoBehaviour {
	
	///MISE EN PLACE
	public Transform[] case_titre;
	private GameObject case_titre_obj;
	private GameObject parfait_obj;
	private GameObject tropheerecord_obj;
	private GameObject trophee_obj;
	
	private Vector3 hauteur_max;
	private Vector3 hauteur_max_chiffre;
	private Vector3 hauteur_max_couleur;
	private Vector3 hauteur_max_parfait;
	
	public Animation anim;
	
	public int numero;
	private string num ;
	private string pack="non";
	private GameObject couleur;
	private int nb_couleur;
	private Vector3 pos_case;
	private Vector3 pos_parfait;
	
	public Transform parfait;
	
	private string oxo;
	
	public Transform fond_noter;
	public Transform cadre_noter_jaune;
	public Transform cadre_noter_rouge;
	public Transform cadre_noter_vert;
	public Transform cadre_noter_bleu;
	
	private int nombre_niveau_fait;
	//FIN MISE EN PLACE
	
	void Start () {
	
	// A new interstitial is asked for only when none is loaded and the ads preference is not 1.
	if(!(ads.ExistInterstitial())& (PlayerPrefs.GetInt("ads")!=1)){
	 ads.RequestInterstitial();
	}
	
	//MISE EN PLACE DU FOND
	
	//FOND
	RectTransform fond = GameObject.Find("Background").GetComponent<RectTransform>();
	// A scale of 0 counts as unset. Every later position that divides by Menu1.scale has the same
	// guard, which turns world units into the scaled background's local units.
	if(Menu1.scale!=0)
			{
		fond.localScale = new Vector3 (Menu1.scale, Menu1.scale, 1f);
		}
	
	
	
	if(PlayerPrefs.HasKey("menu_cat")){
	string categori = PlayerPrefs.GetString("menu_cat");
	
	
	
	float ecran = Screen.height;
	// Only the prefab whose name matches the stored category is used. Which branch runs depends on
	// whether the scene name exists as a PlayerPrefs key.
	for(int i=0; i< case_titre.Length;i++){
		if (case_titre[i].name=="Titre_"+categori+"_menu2")
		{
			// A key under the scene name marks the level as done, and a value of 2 under it also
			// adds the parfait badge.
			if(PlayerPrefs.HasKey(Application.loadedLevelName))
			{
				///TITRE
				Instantiate(case_titre[i] , new Vector3 (0f, 0f, 0f), Quaternion.identity);
				case_titre_obj = GameObject.Find("Titre_"+categori+"_menu2(Clone)");
				case_titre_obj.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 case_pos=case_titre_obj.transform.localPosition;
				case_pos.x=0f;
				case_pos.z=0f;
				case_titre_obj.transform.localPosition=case_pos;
				
			// hauteur_max keeps the title height. The color row and the scroll area are later
			// placed from it, so this must run before them.
			hauteur_max=new Vector3(0f,case_titre_obj.collider2D.bounds.size.y,0f);
			
			
			pos_case=Camera.main.ScreenToWorldPoint(new Vector3(0,ecran,1));
			case_titre_obj.transform.localScale=new Vector3(1f,1f,1f);
			
			anim = case_titre_obj.GetComponent<Animation>();
			AnimationClip clip = new AnimationClip();
			
			
			if(Menu1.scale!=0)
			{
			// The clip slides the title's local y from 12 to the screen top minus half its height
			// over half a second, so its top edge ends flush with the top of the screen.
			clip.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, 12f, 0.5f, pos_case.y/Menu1.scale-hauteur_max.y/2));
			}
			else
			{
			clip.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, 12f, 0.5f, pos_case.y-hauteur_max.y/2));
			}
			anim.AddClip(clip, "test");
			anim.Play("test");
			// After renaming, Find calls that use the (Clone) name no longer match this object.
			case_titre_obj.transform.name="Titre_"+categori+"_menu2";
			
			
			
			///PERFECT
				if(PlayerPrefs.GetInt(Application.loadedLevelName)==2)
				{
				Instantiate(parfait , new Vector3 (0f, 0f, 0f), Quaternion.identity);
				parfait_obj = GameObject.Find("parfait(Clone)");
				parfait_obj.transform.SetParent(GameObject.Find("Background").transform);
				Vector3 parfait_pos=parfait_obj.transform.localPosition;
				parfait_pos.x=0f;
			hauteur_max_parfait=new Vector3(0f,parfait_obj.collider2D.bounds.size.y,0f);
				
				
			pos_parfait=Camera.main.ScreenToWorldPoint(new Vector3(0,ecran,1));
			parfait_obj.transform.localScale=new Vector3(1f,1f,1f);
			
			if(Menu1.scale!=0)
			{
			parfait_pos.y=pos_parfait.y/Menu1.scale-hauteur_max_parfait.y/2;
			}
			else
			{
			parfait_pos.y=pos_parfait.y-hauteur_max_parfait.y/2;
			}
			parfait_pos.z=-1f;
			parfait_obj.transform.localPosition=parfait_pos;
			
				}
			
			
			
			
			
			
			// The _trophee value picks the badge: 1 loads trophee and 2 loads tropheerecord. Each
			// is placed like parfait, and its inner sprite fades its alpha from 0 to 1 between 0.5
			// and 1 second.
			if(PlayerPrefs.GetInt(Application.loadedLevelName+"_trophee")==1)
				{
				Instantiate(Resources.Load("trophee"), new Vector3 (0f, 0f, 0f), Quaternion.identity);
				trophee_obj = GameObject.Find("trophee(Clone)");
				trophee_obj.transform.SetParent(GameObject.Find("Background").transform);
				
				Vector3 parfait_pos=trophee_obj.transform.localPosition;
				parfait_pos.x=0f;
			hauteur_max_parfait=new Vector3(0f,trophee_obj.collider2D.bounds.size.y,0f);
				
				
			pos_parfait=Camera.main.ScreenToWorldPoint(new Vector3(0,ecran,1));
			trophee_obj.transform.localScale=new Vector3(1f,1f,1f);
			
			if(Menu1.scale!=0)
			{
			parfait_pos.y=pos_parfait.y/Menu1.scale-hauteur_max_parfait.y/2;
			}
			else
			{
			parfait_pos.y=pos_parfait.y-hauteur_max_parfait.y/2;
			}
			parfait_pos.z=-1f;
			trophee_obj.transform.localPosition=parfait_pos;
				
				
				
				
				anim = GameObject.Find("trophee(Clone)/trophee_1").GetComponent<Animation>();
				AnimationClip clip_trophee = new AnimationClip();
				
				clip_trophee.SetCurve("", typeof(SpriteRenderer), "m_Color.a", AnimationCurve.Linear(0.5f, 0f, 1f, 1f));
				
				anim.AddClip(clip_trophee, "test");
				anim.Play("test");
			
				}
			
			
			
				if(PlayerPrefs.GetInt(Application.loadedLevelName+"_trophee")==2)
				{
				Instantiate(Resources.Load("tropheerecord"), new Vector3 (0f, 0f, 0f), Quaternion.identity);
				tropheerecord_obj = GameObject.Find("tropheerecord(Clone)");
				tropheerecord_obj.transform.SetParent(GameObject.Find("Background").transform);
				
				Vector3 parfait_pos=tropheerecord_obj.transform.localPosition;
				parfait_pos.x=0f;
			hauteur_max_parfait=new Vector3(0f,tropheerecord_obj.collider2D.bounds.size.y,0f);
				
				
			pos_parfait=Camera.main.ScreenToWorldPoint(new Vector3(0,ecran,1));
			tropheerecord_obj.transform.localScale=new Vector3(1f,1f,1f);
			
			if(Menu1.scale!=0)
			{
			parfait_pos.y=pos_parfait.y/Menu1.scale-hauteur_max_parfait.y/2;
			}
			else
			{
			parfait_pos.y=pos_parfait.y-hauteur_max_parfait.y/2;
			}
			parfait_pos.z=-1f;
			tropheerecord_obj.transform.localPosition=parfait_pos;
			
				
				
				
				anim = GameObject.Find("tropheerecord(Clone)/trophee_2").GetComponent<Animation>();
				AnimationClip clip_trophee = new AnimationClip();
				
				clip_trophee.SetCurve("", typeof(SpriteRenderer), "m_Color.a", AnimationCurve.Linear(0.5f, 0f, 1f, 1f));
				
				anim.AddClip(clip_trophee, "test");
				anim.Play("test");
			
				}
			
			
			
			
		
			
			}
			else
			{
				///TITRE
				Instantiate(case_titre[0]  , new Vector3 (0f, 0f, 0f), Quaternion.identity);
				
				// An unfinished level uses case_titre[0], which must be the Titre_vierge_menu2
				// prefab for this Find to succeed.
				case_titre_obj = GameObject.Find("Titre_vierge_menu2(Clone)");
				case_titre_obj.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 case_pos=case_titre_obj.transform.localPosition;
				case_pos.x=0f;
				case_pos.z=0f;
				case_titre_obj.transform.localPosition=case_pos;
				
			hauteur_max=new Vector3(0f,case_titre_obj.collider2D.bounds.size.y,0f);
			
			
			pos_case=Camera.main.ScreenToWorldPoint(new Vector3(0,ecran,1));
			case_titre_obj.transform.localScale=new Vector3(1f,1f,1f);
			
			anim = case_titre_obj.GetComponent<Animation>();
			AnimationClip clip = new AnimationClip();
			
			if(Menu1.scale!=0)
			{
			clip.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, 12f, 0.5f, pos_case.y/Menu1.scale-hauteur_max.y/2));
			}
			else
			{
			clip.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, 12f, 0.5f, pos_case.y-hauteur_max.y/2));
			}
			anim.AddClip(clip, "test");
			anim.Play("test");
			
			
			case_titre_obj.transform.name="Titre_vierge_menu2";
			}
			
			
		}
		
		
		
	}
	
	
	///MENU BOUTON
	
	string txt = Application.loadedLevelName;      
	// Collects the digits of the scene name into num, but skips the character right after each
	// 'k'. For ab3k7x12, 3 is kept, 7 is dropped while pack resets to non, and 1 and 2 follow,
	// giving 312. num starts null, and null plus a string gives just that string.
	for (int out2 = 0; out2 < txt.Length; out2++)
    {
		char c = txt[out2];
		if(pack=="non"){
        if (Char.IsDigit(c))
            num = num+(c.ToString());}
			else
			{pack="non";}
			if (c == 'k'){
			pack="oui";
			}
    }
	
	// Parse needs at least one collected digit. With none, num is still null and Parse throws.
	numero = Int32.Parse(num);

	GameObject.Find ("Text_level").GetComponent<Text>().text = numero.ToString();
		hauteur_max_chiffre=new Vector3(0f,GameObject.Find ("level").GetComponent<RectTransform>().sizeDelta.y,0f);
	
	Vector3 pos_nb=Camera.main.ScreenToWorldPoint(new Vector3(0,ecran,1));
	anim = GameObject.Find("level").GetComponent<Animation>();
	AnimationClip clip3 = new AnimationClip();
			
			if(Menu1.scale!=0)
			{
			clip3.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, 12f, 0.5f,  pos_nb.y/Menu1.scale-hauteur_max_chiffre.y/2));
			}
			else
			{
			clip3.SetCurve("", typeof(Transform), "localPosition.y", AnimationCurve.Linear(0, 12f, 0.5f, pos_nb.y-hauteur_max_chiffre.y/2));
			}
			anim.AddClip(clip3, "test");
			anim.Play("test");
	
	// Completed levels get one text color and all others another.
	if(PlayerPrefs.HasKey(Application.loadedLevelName))
	{
		 GameObject.Find ("Text_level").GetComponent<Text>().color = new Color (0.972549f, 0.8666667f, 0.6156863f, 1f);
	}
	else
	{
		 GameObject.Find ("Text_level").GetComponent<Text>().color = new Color (0.13725491f, 0.13725491f, 0.12941177f, 1f);
	}
	
	
	float hauteur_camera = Camera.main.orthographicSize * 2f;
	float largeur_camera = hauteur_camera * Screen.width/ Screen.height;

	
	//COULEUR
	couleur = GameObject.Find("Couleur");
	// nb_couleur counts the children of Couleur, and hauteur_max_couleur ends up holding the size
	// of the last child only. The layout below uses that one size for every child.
	foreach (Transform co in couleur.transform){
		nb_couleur = nb_couleur +1;
		hauteur_max_couleur=new Vector3(co.renderer.bounds.size.x,co.renderer.bounds.size.y,0f);
	}
	
	float largeur = hauteur_max_couleur.x;
	float largeur_ecran = largeur_camera;

	float pos_x=0f;
	float decalage=0f;
	// Each color takes 0.8 of its width. The free space is split into n+1 gaps, and the extra step
	// between colors is a tenth of a gap. For a camera width of 10 and 4 colors of width 1: free
	// space is 6.8, the gap is 1.36, the step is 0.136 and the start is 3.196, so the centers fall
	// at -1.404, -0.468, 0.468 and 1.404. Worked through in general, the row always ends centered
	// on x 0.
	float total_degagement_x= largeur_ecran-nb_couleur*(largeur*0.8f);
	float decalage_x=total_degagement_x/(nb_couleur+1);
	decalage = decalage_x/10;
	float depart_x=0f;
	depart_x=decalage_x+9*decalage*(nb_couleur-1)/2; //la constante est l'espace entre chaque couleur en fonction de la largeur des couleurs
	pos_x=-largeur_ecran/2+depart_x+largeur*0.8f/2;
	
	int indice=1;
	foreach (Transform co in couleur.transform){
		// The first child keeps its own scale, and the others shrink to 0.8.
		if (indice!=1){
		co.transform.localScale=new Vector3(0.8f,0.8f,0.8f);
		}
	co.transform.position=Camera.main.ScreenToWorldPoint(new Vector3(0,ecran,1));
	// Replaces the position set on the line above. The y places the row just under the title's
	// bottom edge, lowered further by the color height over 3.3.
	co.transform.position= new Vector3(pos_x,pos_case.y-hauteur_max.y/2-hauteur_max_couleur.y/3.3f,-1f);
	pos_x=pos_x+largeur*0.8f+decalage;
	indice=indice+1;
		}
	///FIN MENU BOUTON
	
	
	
	
	
	//Scroll
	
	
	RectTransform scroll = GameObject.Find ("Scroll").GetComponent<RectTransform>(); 
	float hauteur_camera_scroll = Camera.main.orthographicSize * 2f;
	float largeur_camera_scroll = hauteur_camera_scroll * Screen.width/ Screen.height;
	float ecran_scroll = Screen.height;
	GameObject.Find ("Scroll").transform.position=Camera.main.ScreenToWorldPoint(new Vector3((float)(Screen.width/2),ecran_scroll/2,1));
	// Centers Scroll on the screen, then lowers it by the title height over 1.1 minus the zoom+
	// height.
	GameObject.Find ("Scroll").transform.position=new Vector3(0f, GameObject.Find ("Scroll").transform.position.y-(hauteur_max.y/1.1f-GameObject.Find("zoom+").collider2D.bounds.size.y), 0f);
		if(Menu1.scale!=0)
			{
		// The height is the camera height minus 1.1 title heights and minus the zoom+ height. Each
		// term is divided by the scroll's x scale to get local units.
		scroll.sizeDelta = new Vector2 (largeur_camera_scroll/scroll.localScale.x/Menu1.scale, (hauteur_camera_scroll/scroll.localScale.x-hauteur_max.y*1.1f/scroll.localScale.x-GameObject.Find("zoom+").collider2D.bounds.size.y/scroll.localScale.x)/Menu1.scale);
		}
		else
		{
		scroll.sizeDelta = new Vector2 (largeur_camera_scroll/scroll.localScale.x, hauteur_camera_scroll/scroll.localScale.x-hauteur_max.y*1.1f/scroll.localScale.x-GameObject.Find("zoom+").collider2D.bounds.size.y/scroll.localScale.x);
		}
	RectTransform content = GameObject.Find ("Content").GetComponent<RectTransform>();
	if(Menu1.scale!=0)
			{
	// Scales Content evenly so that its width times the scroll scale matches the camera width.
	content.localScale = new Vector3 ((largeur_camera_scroll/(content.rect.width*scroll.localScale.x))/Menu1.scale, largeur_camera_scroll/(content.rect.width*scroll.localScale.x)/Menu1.scale, 1f);
	}
	else
	{
					content.localScale = new Vector3 ((largeur_camera_scroll/(content.rect.width*scroll.localScale.x)), largeur_camera_scroll/(content.rect.width*scroll.localScale.x), 1f);
	}
	}
	 nombre_niveau_fait=0;
	foreach( string elem in Menu1_5.nombre_level_categorie.Keys)
	{
	
	int nb_niv = (int)Menu1_5.nombre_level_categorie[elem];
	// u runs from 0 through nb_niv inclusive. A whole-valued float formats as an integer, so the
	// keys read as the category name, then Niveau, then a number such as 3.
	for(float u=0; u<=nb_niv;u++)
	{
		if(PlayerPrefs.HasKey(elem+"Niveau"+u))
		{
		
		nombre_niveau_fait=nombre_niveau_fait+1;
		}
		
	}
	
	
	}
	
	// On a first run this stores a delay of 10 finished levels before the rating panel can appear.
	if(!PlayerPrefs.HasKey("notes_delai")){
	PlayerPrefs.SetInt("notes_delai", 10);
	}
	
	// The panel shows once the count reaches notes_delai and no notes key exists yet.
	if ((nombre_niveau_fait>=PlayerPrefs.GetInt("notes_delai")) &&(!PlayerPrefs.HasKey("notes")))

	{
		
		
		
			Instantiate( fond_noter , new Vector3 (0f, 0f, 0f), Quaternion.identity);
				GameObject  fdc_remp_obj = GameObject.Find("fond_noter_level(Clone)");
				fdc_remp_obj.transform.SetParent(GameObject.Find("Background").transform);
				fdc_remp_obj.transform.position= new Vector3(0f, 0f, -1f);
				
				
				
				// oxo picks which of four colored frames is built and which texts it gets through
				// Global.ReadValue. A missing value defaults to Jaune and is saved, and a value
				// outside the four names builds no frame.
				if(PlayerPrefs.HasKey("oxo"))
				{
				oxo=PlayerPrefs.GetString("oxo");
				}
				else
				{
				oxo="Jaune";
				PlayerPrefs.SetString("oxo","Jaune");
				}
				
				
			if (oxo=="Jaune"){
				Instantiate( cadre_noter_jaune , new Vector3 (0f, 0f, 0f), Quaternion.identity);
				GameObject cadre_remp_obj = GameObject.Find("Cadre_noter_jaune_level(Clone)");
				cadre_remp_obj.transform.SetParent(GameObject.Find("Background").transform);
				cadre_remp_obj.transform.position= new Vector3(0f, 0f, -3f);
				cadre_remp_obj.transform.localScale= new Vector3(1f, 1f, 1f);
				
				
				string titreremplace= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_titre_jaune_level");
				GameObject.Find("Noter_titre_jaune_level").GetComponent<Text>().text = titreremplace;
				string textecadre= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_texte_jaune_level");
				GameObject.Find("Noter_texte_jaune_level").GetComponent<Text>().text = textecadre;
				string texte2 = GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_texte2_jaune_level");
				GameObject.Find("Noter_texte2_jaune_level").GetComponent<Text>().text = texte2;}
			if (oxo=="Rouge"){
				Instantiate( cadre_noter_rouge , new Vector3 (0f, 0f, 0f), Quaternion.identity);
				GameObject cadre_remp_obj = GameObject.Find("Cadre_noter_rouge_level(Clone)");
				cadre_remp_obj.transform.SetParent(GameObject.Find("Background").transform);
				cadre_remp_obj.transform.position= new Vector3(0f, 0f, -3f);
				cadre_remp_obj.transform.localScale= new Vector3(1f, 1f, 1f);
				
				string titreremplace= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_titre_rouge_level");
				GameObject.Find("Noter_titre_rouge_level").GetComponent<Text>().text = titreremplace;
				string textecadre= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_texte_rouge_level");
				GameObject.Find("Noter_texte_rouge_level").GetComponent<Text>().text = textecadre;
				string texte2 = GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_texte2_rouge_level");
				GameObject.Find("Noter_texte2_rouge_level").GetComponent<Text>().text = texte2;}
			if (oxo=="Bleu"){
				Instantiate( cadre_noter_bleu , new Vector3 (0f, 0f, 0f), Quaternion.identity);
				GameObject cadre_remp_obj = GameObject.Find("Cadre_noter_bleu_level(Clone)");
				cadre_remp_obj.transform.SetParent(GameObject.Find("Background").transform);
				cadre_remp_obj.transform.position= new Vector3(0f, 0f, -3f);
				cadre_remp_obj.transform.localScale= new Vector3(1f, 1f, 1f);
				
				string titreremplace= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_titre_bleu_level");
				GameObject.Find("Noter_titre_bleu_level").GetComponent<Text>().text = titreremplace;
				string textecadre= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_texte_bleu_level");
				GameObject.Find("Noter_texte_bleu_level").GetComponent<Text>().text = textecadre;
				string texte2 = GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_texte2_bleu_level");
				GameObject.Find("Noter_texte2_bleu_level").GetComponent<Text>().text = texte2;}
			if (oxo=="Vert"){
				Instantiate( cadre_noter_vert , new Vector3 (0f, 0f, 0f), Quaternion.identity);
				GameObject cadre_remp_obj = GameObject.Find("Cadre_noter_vert_level(Clone)");
				cadre_remp_obj.transform.SetParent(GameObject.Find("Background").transform);
				cadre_remp_obj.transform.position= new Vector3(0f, 0f, -3f);
				cadre_remp_obj.transform.localScale= new Vector3(1f, 1f, 1f);
				
				string titreremplace= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_titre_vert_level");
				GameObject.Find("Noter_titre_vert_level").GetComponent<Text>().text = titreremplace;
				string textecadre= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_texte_vert_level");
				GameObject.Find("Noter_texte_vert_level").GetComponent<Text>().text = textecadre;
				string texte2 = GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_texte2_vert_level");
				GameObject.Find("Noter_texte2_vert_level").GetComponent<Text>().text = texte2;}
				
			
				// The button, refusal and report texts are shared by every color.
				string txtcommun= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_bouton_level");
				GameObject.Find("Noter_textebouton_level").GetComponent<Text>().text = txtcommun;
				string txtremp= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_texterefus_level");
				GameObject.Find("Noter_texterefus_level").GetComponent<Text>().text = txtremp;
				string txtval= GameObject.Find("Global").GetComponent<Global>().ReadValue("noter_textereport_level");
				GameObject.Find("Noter_textereport_level").GetComponent<Text>().text = txtval;
		}
		
		
		
		
		
		
		///TEMPS
		
	float hauteur_camera1 = Camera.main.orthographicSize * 2f;
	float largeur_camera1 = hauteur_camera1 * Screen.width/ Screen.height;
		
	GameObject temps = (GameObject) Instantiate(Resources.Load("temps")); 
	// The timer sits at 0.3 of the camera width right of center, at y 7.03.
	temps.transform.position = new Vector3 (largeur_camera1/ 4f * 1.2f, 7.03f, 0f) ;
	
	GameObject.Find("Text_temps").GetComponent<Text>().text = "00 : 00";
	// Setting start_timer to 0 makes the check below always true, so the timer restarts at
	// Time.time each time this scene starts.
	GameObject.Find("Global").GetComponent<Global>().start_timer = 0;
	float date = GameObject.Find("Global").GetComponent<Global>().start_timer;
	if(date==0)
	{
		GameObject.Find("Global").GetComponent<Global>().start_timer=Time.time;
	}
	
	
	}
	
	void Update () {
	
	
	float date = GameObject.Find("Global").GetComponent<Global>().start_timer;
	
	// Nothing is shown until two seconds have passed, and the display then starts from zero. With
	// a start of 10 and a Time.time of 85, secondes is 73, shown as 01 : 13.
	if((Time.time-date >= 2)&&(date!=0)){
		string minuteString;
		string secondString;
		float secondes = -date+Time.time-2;
		
		minuteString = Mathf.Floor(secondes/60).ToString("00");
		secondString = Mathf.Floor(secondes%60).ToString("00");
		GameObject.Find("Text_temps").GetComponent<Text>().text = minuteString+" : "+secondString;
	}
	}
}
