/*
 * Builds the level-selection screen for the category stored in "menu_cat". Scores are fetched
 * through HSController when none were downloaded for the category or the last download is at least
 * seven days old. Texts are set from Global, the menu and category title are animated into place,
 * and Panel is filled with one tile per level. Each tile comes from case_fait, case_parfait or
 * caseniveauvide according to the level's PlayerPrefs state, gets a trophy child from Resources
 * when one was earned, and receives its level number through menu2_case.numero. Sizes and
 * positions are divided or multiplied by Menu1.scale whenever it is nonzero, and nothing is built
 * when "menu_cat" is absent.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu2 : MonoBehaviour
{
	public static int nombre_level=0;
	public static int nombre_level_noel=0;
	public static int nombre_level_spe=0;
	public static int page=0;
	/// <summary>
	/// Tile prefab for a level without progress; its RectTransform height/width ratio also sets the
	/// row height used for the scroll content.
	/// </summary>
	public Transform caseniveauvide;
	private string texte;
	private GameObject nouvellecase;
	private Vector3 hauteur_max;
	private Vector3 hauteur_max2;
	/// <summary>
	/// Title prefabs; the one named "Titre_&lt;category&gt;_menu2" for the current category is
	/// instantiated.
	/// </summary>
	public Transform[] case_titre;
	/// <summary>
	/// Done-level tiles, matched by the name "Case_&lt;category&gt;_menu2"; for perfect levels the
	/// entry at the same index in case_parfait is used.
	/// </summary>
	public Transform[] case_fait;
	public Transform[] case_parfait;
	private GameObject case_titre_obj;
	public Animation anim;
	
	// Use this for initialization
	void Start ()
	{
		RectTransform background;
		background = GameObject.Find("Background").GetComponent<RectTransform>();
		
		// A scale of 0 means none was set by Menu1, so every step then keeps native sizes.
		if (Menu1.scale!=0)
		{
			background.localScale = new Vector3(Menu1.scale,Menu1.scale,1);
		}
		
		if (PlayerPrefs.HasKey("menu_cat"))
		{
			var nom_cat = PlayerPrefs.GetString("menu_cat");
			
			if (!PlayerPrefs.HasKey(nom_cat+"_datedl")) {
				StartCoroutine(GameObject.Find("Global").GetComponent<HSController>().GetScores(nom_cat));
			}
			else {
				System.DateTime maintenant = System.DateTime.Now;
				string nombre_date_string = PlayerPrefs.GetString(nom_cat+"_datedl");
				// The stored string is parsed as a long and turned back into a DateTime with
				// FromBinary.
				long nombre_date_long = System.Convert.ToInt64(nombre_date_string);
				System.DateTime datetelecharge = System.DateTime.FromBinary(nombre_date_long);
				datetelecharge=datetelecharge.AddDays(7);
				System.TimeSpan difference = maintenant.Subtract(datetelecharge);
				// TotalDays is 0 or more exactly when now is at or past download date plus seven days.
				if (difference.TotalDays>=0)
				{
					StartCoroutine(GameObject.Find("Global").GetComponent<HSController>().GetScores(nom_cat));
				}
			}
			
			texte = GameObject.Find("Global").GetComponent<Global>().ReadValue("categorie_"+nom_cat);
			GameObject.Find("Titre").GetComponent<Text>().text = texte;
			
			
			// hauteur_max first holds the menu height; when a title matches, it is overwritten by
			// the title collider's height, and that later value places menu2.
			hauteur_max = new Vector3 (0,GameObject.Find("menu").GetComponent<RectTransform>().sizeDelta.y,0);
			float haut_ecran = Screen.height;
			// World point at the top edge of the screen; the animation targets below centre an
			// element half its height under it.
			Vector3 fond = Camera.main.ScreenToWorldPoint(new Vector3(0,haut_ecran,1));
			
			anim = GameObject.Find("menu").GetComponent<Animation>();
			AnimationClip clip1 = new AnimationClip();
			if (Menu1.scale!=0)
			{
				// Runtime clip moving localPosition.y linearly from 12 to the target over 0.5
				// seconds; the target is divided by the scale because localPosition is in the
				// scaled parent's units.
				clip1.SetCurve("",typeof(Transform),"localPosition.y",AnimationCurve.Linear(0,12,0.5f,fond.y/Menu1.scale-hauteur_max.y/2));
			}
			else
			{
				clip1.SetCurve("",typeof(Transform),"localPosition.y",AnimationCurve.Linear(0,12,0.5f,fond.y-hauteur_max.y/2));
			}
			anim.AddClip(clip1,"test");
			anim.Play("test");
			
			Vector3 fond3;
			for (int i=0;i<case_titre.Length;i++){
				if (case_titre[i].name=="Titre_"+nom_cat+"_menu2"){
					// The return value of Instantiate is not kept, so the clone is found again by
					// its "(Clone)" name and later renamed without that suffix.
					Instantiate(case_titre[i],new Vector3(0,0,0),Quaternion.identity);
					case_titre_obj = GameObject.Find("Titre_"+nom_cat+"_menu2(Clone)");
					case_titre_obj.transform.SetParent(GameObject.Find("Background").transform);
					
					Vector3 position_case = new Vector3(0,0,0);
					position_case = case_titre_obj.transform.localPosition;
					position_case.x=0;
					position_case.z=0;
					case_titre_obj.transform.localPosition = position_case;
					
					hauteur_max = new Vector3 (0, case_titre_obj.collider2D.bounds.size.y,0);
					fond3 = Camera.main.ScreenToWorldPoint(new Vector3(0,haut_ecran,1));
					case_titre_obj.transform.localScale = new Vector3(1,1,1);
					
					anim = case_titre_obj.GetComponent<Animation>();
					AnimationClip clip3 = new AnimationClip();
					if (Menu1.scale!=0)
					{
						clip3.SetCurve("",typeof(Transform),"localPosition.y",AnimationCurve.Linear(0,12,0.5f,fond3.y/Menu1.scale-hauteur_max.y/2));
					}
					else
					{
						clip3.SetCurve("",typeof(Transform),"localPosition.y",AnimationCurve.Linear(0,12,0.5f,fond3.y-hauteur_max.y/2));
					}
					anim.AddClip(clip3,"test");
					anim.Play("test");
					
					case_titre_obj.transform.name="Titre_"+nom_cat+"_menu2";
				}
			}
			
			fond3 = Camera.main.ScreenToWorldPoint(new Vector3(0,haut_ecran,1));
			
			texte = GameObject.Find("Global").GetComponent<Global>().ReadValue("choisit_niveau");
			GameObject.Find("Choisit_niveau").GetComponent<Text>().text = texte;
			
			hauteur_max2 = new Vector3 (0,GameObject.Find("menu2").GetComponent<RectTransform>().sizeDelta.y,0);
			// Stacks menu2 under the title: top of the screen, minus the full title height, minus
			// half of menu2's own height.
			GameObject.Find("menu2").transform.position = new Vector3(0,(fond3.y-hauteur_max.y/2-hauteur_max.y/2-hauteur_max2.y/2),GameObject.Find("menu2").transform.position.z);
			
			
			GameObject panel = GameObject.Find("Panel");
			float nombre_total_de_niveau = (int)Menu1_5.nombre_level_categorie[nom_cat];
			Vector3 screenPosition2 = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2, 0, 1));
			GameObject.Find("Canvas").transform.position = new Vector3(screenPosition2.x,GameObject.Find("Canvas").transform.position.y,GameObject.Find("Canvas").transform.position.z);
			
			RectTransform canvas;
			canvas = GameObject.Find("Canvas").GetComponent<RectTransform>();
			// Visible world size of the orthographic camera: height is twice orthographicSize,
			// width follows the aspect ratio; size 5 on 1920x1080 gives 10 high and about 17.8
			// wide.
			float wi =  Camera.main.orthographicSize * 2; 
			float wid = wi * Screen.width/Screen.height;
			if (Menu1.scale!=0)
			{
				canvas.sizeDelta = new Vector2(wid/Menu1.scale,canvas.sizeDelta.y/Menu1.scale);
			}
			else
			{
				canvas.sizeDelta = new Vector2(wid,canvas.sizeDelta.y);
			}
			RectTransform scroll;
			scroll = GameObject.Find("ScrollView").GetComponent<RectTransform>();
			
			float hauteur_contenu = 0;
			float largeur_case = 0;
			RectTransform scroll_contenu;
			scroll_contenu = caseniveauvide.GetComponent<RectTransform>();
			float largeur_panel = wid;
			// Four tiles of one 4.5th of the panel each leave half a tile of spacing; for a panel
			// 18 wide, tiles are 4 wide, space_width is 2, space_height 0.4 and
			// nouveau_cadre_height about 0.27.
			float space_width = largeur_panel - (4*(largeur_panel/4.5f));
			float space_height = space_width / 5;
			float nouveau_cadre_height =  space_height/1.5f;
			float marge_x;
			if (Menu1.scale!=0)
			{
				marge_x = ((largeur_panel-4*(largeur_panel/4.5f*Menu1.scale))/2)+3*nouveau_cadre_height/2;
			}
			else
			{
				marge_x = space_height+3*nouveau_cadre_height*3/2;
			}
			
			// Four tiles per row, rounded up, so 10 levels give 3 rows.
			float nombre = Mathf.Ceil(nombre_total_de_niveau/4);
			// Each row is one tile height (panel width over 4.5 times the prefab's height/width
			// ratio) plus one gap, and the gap after the last row is taken off.
			hauteur_contenu = (nombre * ((largeur_panel/4.5f*scroll_contenu.sizeDelta.y/scroll_contenu.sizeDelta.x) + nouveau_cadre_height));
			hauteur_contenu = hauteur_contenu - nouveau_cadre_height;
			RectTransform contenu;
			contenu = panel.GetComponent<RectTransform>();
			
			Vector3 screenPosition3 = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 1));
			// Only content taller than the top-of-screen y extends the panel downward by the
			// excess through offsetMin, which makes it scrollable.
			if (hauteur_contenu>=screenPosition3.y){
				hauteur_contenu = -hauteur_contenu+screenPosition3.y;
				contenu.offsetMin = new Vector2(contenu.offsetMin.x,hauteur_contenu);
			}
			contenu.offsetMax = new Vector2(contenu.offsetMax.x,0);
			
			
			float posx;
			if (Menu1.scale!=0)
			{
				posx = -largeur_panel/2+marge_x+largeur_panel/9*Menu1.scale;
			}
			else
			{
				posx = -largeur_panel/2+marge_x+largeur_panel/9;
			}
			
			float posy = 0;
			// The counter is a float, so keys take its string form, such as "pack1Niveau3"; a
			// value of 1 means done, 2 perfect, and anything else gives the empty tile.
			for (float i=1;i<=nombre_total_de_niveau;i=i+1){
				if (PlayerPrefs.GetInt(nom_cat+"Niveau"+i)==1)
				{
					for (int j=0; j<case_fait.Length; j++){
						if (case_fait[j].name=="Case_"+nom_cat+"_menu2")
						{
							Instantiate(case_fait[j],new Vector3(posx,posy,0),Quaternion.identity);
							// The leading slash limits Find to root objects, which the new clone
							// is until it is parented to Panel below, so earlier tiles already
							// under Panel are not matched.
							nouvellecase = GameObject.Find("/Case_"+nom_cat+"_menu2(Clone)");
						}
					}
				}else if (PlayerPrefs.GetInt(nom_cat+"Niveau"+i)==2){
					for (int j=0; j<case_fait.Length; j++){
						if (case_fait[j].name=="Case_"+nom_cat+"_menu2")
						{
							Instantiate(case_parfait[j],new Vector3(posx,posy,0),Quaternion.identity);
							nouvellecase = GameObject.Find("/Case_"+nom_cat+"_parfait_menu2(Clone)");
						}
					}
				}
				else
				{
					Instantiate(caseniveauvide,new Vector3(posx,posy,0),Quaternion.identity);
					nouvellecase = GameObject.Find("/Case_vide_menu2(Clone)");
				}
				
				// Trophy state 2 loads the record trophy and 1 the plain one; both sit at the same
				// local offset on the tile, at z -1 in front of it.
				if (PlayerPrefs.GetInt(nom_cat+"Niveau"+i+"_trophee")==2)
				{
					Instantiate(Resources.Load("tropheerecordmenu15"),new Vector3(0,0,0),Quaternion.identity);
					GameObject trophee = GameObject.Find("/tropheerecordmenu15(Clone)");
					trophee.transform.SetParent(nouvellecase.transform);
					Vector3 tropheex = trophee.transform.localPosition;
					tropheex.x=0.61f;
					tropheex.y=0.51f;
					tropheex.z=-1f;
					trophee.transform.localPosition = tropheex;
				}
				else if (PlayerPrefs.GetInt(nom_cat+"Niveau"+i+"_trophee")==1)
				{
					Instantiate(Resources.Load("tropheemenu15"),new Vector3(0,0,0),Quaternion.identity);
					GameObject trophee = GameObject.Find("/tropheemenu15(Clone)");
					trophee.transform.SetParent(nouvellecase.transform);
					Vector3 tropheex = trophee.transform.localPosition;
					tropheex.x=0.61f;
					tropheex.y=0.51f;
					tropheex.z=-1f;
					trophee.transform.localPosition = tropheex;
				}
				
				menu2_case scriptcase = nouvellecase.GetComponent<menu2_case>();
				scriptcase.numero = (int)i;
				nouvellecase.transform.SetParent(panel.transform);
				nouvellecase.transform.localScale = new Vector3(1,1,1);
				nouvellecase.transform.GetChild(0).GetComponent<Text>().text = i.ToString();
				RectTransform case_img;
				case_img = nouvellecase.GetComponent<RectTransform>();
				float nouveau_cadre = largeur_panel/4.5f*case_img.sizeDelta.y/case_img.sizeDelta.x;
				// A posy of 0 marks the first tile, which is placed half a tile below the top of
				// ScrollView; later rows step down from there.
				if (posy==0)
				{
					if (Menu1.scale!=0)
					{
						posy=scroll.sizeDelta.y/2-nouveau_cadre/2*Menu1.scale+scroll.position.y;
					}
					else
					{
						posy=scroll.sizeDelta.y/2-nouveau_cadre/2+scroll.position.y;
					}
				}
				nouvellecase.transform.position = new Vector3(posx,posy,0);
				case_img.sizeDelta = new Vector2(largeur_panel/4.5f,nouveau_cadre);
				// The collider is one gap narrower and two gaps shorter than the drawn tile, so
				// presses on the overlap between neighbouring tiles register on neither.
				case_img.GetComponent<BoxCollider2D>().size = new Vector2(largeur_panel/4.5f-nouveau_cadre_height,nouveau_cadre-nouveau_cadre_height*2);
				//CANVAS SCALE
				if (Menu1.scale!=0)
				{
					largeur_case = case_img.rect.width*Menu1.scale;
				}
				else
				{
					largeur_case = case_img.rect.width;
				}
				// Neighbouring tiles overlap by one gap; once four steps are taken, posx wraps to
				// the row start and posy drops by a tile height less two gaps.
				posx = posx + largeur_case - nouveau_cadre_height;
				
				
				// Subtracting 0.1 lets a posx that lands on the limit within float rounding still
				// wrap to the next row.
				if (posx>=(-largeur_panel/2+marge_x+largeur_case/2)+4*(largeur_case-nouveau_cadre_height)-0.1f){
					posx = -largeur_panel/2+marge_x+largeur_case/2;
					posy = posy - nouveau_cadre + nouveau_cadre_height*2;
				}
			}
			
			// After the tiles are placed, ScrollView is resized to the camera width; with a scale
			// set, its height and y position are divided by it.
			if (Menu1.scale!=0)
			{
				scroll.sizeDelta = new Vector2(wid/Menu1.scale,scroll.sizeDelta.y/Menu1.scale);
				scroll.position = new Vector3(scroll.position.x,scroll.position.y/Menu1.scale,scroll.position.z);
			}
			else
			{
				scroll.sizeDelta = new Vector2(wid,scroll.sizeDelta.y);
			}
			
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
