/*
 * Switches the puzzle between normal and zoomed view through two buttons, zoom+ and zoom-, each
 * replacing itself with the other when clicked. Zooming in clones the canvas_zoom prefab, hands
 * Scroll to its ScrollRect, puts every Content descendant on layer 9, saves Scroll's position in
 * the static scroll_position and enlarges Scroll by 1.5. Zooming out undoes these steps: it
 * removes the canvas, returns the descendants to layer 0, shrinks Scroll by 1.5 and puts it back
 * at the saved position. Each new button is placed at the bottom-left corner of the camera view.
 */
using UnityEngine;
using UnityEngine.UI;

public class Zoom : MonoBehaviour {

	GameObject on;
	GameObject on_clone;
	GameObject off;
	
	public Transform zoom_off;
	public Transform zoom_on;
	
	public Transform canvas_zoom;
	
	Vector3 hauteur_max;
	
	private AudioSource son;
	
	/// <summary>
	/// Written when zooming in and read back when zooming out, so a zoom-out relies on an earlier
	/// zoom-in.
	/// </summary>
	public static Vector3 scroll_position;

	// Use this for initialization
	void Start () 
	{
		on = GameObject.Find("zoom+");
		
		// Only the zoom+ object placed in the scene is positioned here; clones are positioned in
		// OnMouseDown. Adding half the collider size moves the button inward from the bottom-left
		// corner so it sits on screen.
		if (this.gameObject == on)
		{
			if(Menu1.scale != 0)
			{
				hauteur_max = new Vector3 (this.collider2D.bounds.size.x,this.collider2D.bounds.size.y,0);
				
				Vector3 Onscreen = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
				
				transform.position = new Vector3(Onscreen.x / Menu1.scale + hauteur_max.x/2, Onscreen.y / Menu1.scale + hauteur_max.y/2, transform.position.z);
			}
			else
			{
				hauteur_max = new Vector3 (this.collider2D.bounds.size.x,this.collider2D.bounds.size.y,0);
				
				Vector3 Onscreen = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
				
				transform.position = new Vector3(Onscreen.x + hauteur_max.x/2, Onscreen.y + hauteur_max.y/2, transform.position.z);
			}
		}
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnMouseDown()
	{
		if (PlayerPrefs.GetInt ("audio") == 1) 
		{
			son = GameObject.Find ("Audio2").GetComponent <AudioSource> ();
			son.clip = GameObject.Find ("Audio2").GetComponent <sound2> ().soundbouton;
			son.Play ();
		}

		on = GameObject.Find("zoom+");
		
		on_clone = GameObject.Find("zoom+(Clone)");
		
		off = GameObject.Find("zoom-(Clone)");
		
		// Either the scene's zoom+ or a clone of it zooms in.
		if(this.gameObject == on || this.gameObject == on_clone)
		{
			Instantiate (zoom_off, new Vector3(0,0,-1), Quaternion.identity);
			
			off = GameObject.Find("zoom-(Clone)");
			
			off.transform.SetParent(GameObject.Find("Background").transform);
			
			off.transform.localScale = new Vector3 (1, 1, 1);
			
			hauteur_max = new Vector3 (off.collider2D.bounds.size.x,off.collider2D.bounds.size.y,0);
			
			Vector3 Onscreen = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
			
			off.transform.position = new Vector3(Onscreen.x+ hauteur_max.x/2, Onscreen.y + hauteur_max.y/2, off.transform.position.z);
			
			// Destroy takes effect at the end of the frame, so the rest of this method still runs.
			Destroy(this.gameObject);
			
			Instantiate (canvas_zoom, new Vector3(0,0,5), Quaternion.identity);
			
			GameObject canvas = GameObject.Find ("/Canvas(Clone)/ScrollView");

			// The ScrollRect now scrolls Scroll itself.
			canvas.GetComponent<ScrollRect>().content = GameObject.Find("/Background/Middleground/Scroll/").GetComponent<RectTransform>();
			
			GameObject content = GameObject.Find ("/Background/Middleground/Scroll/Content");
			Transform[] Enfants = content.GetComponentsInChildren<Transform>(); 
	       	foreach (Transform Enfant in Enfants) 
	       	{
	            Enfant.gameObject.layer = 9;
	       	}
			
			scroll_position = GameObject.Find("Scroll").transform.position;
			
			GameObject move_canvas = GameObject.Find ("/Canvas(Clone)");
			
			// World size of the view: orthographicSize is half the height. Example: size 5 on a
			// 1920x1080 screen gives height 10 and width about 17.8.
			float screenHeight = Camera.main.orthographicSize * 2;
			float screenWidth = screenHeight * Screen.width / Screen.height; 
			
			RectTransform rt_move_canvas = move_canvas.GetComponent<RectTransform> (); 
			// Canvas and scroll view get the full view width and Scroll's height times its y
			// scale.
			rt_move_canvas.sizeDelta = new Vector2 (screenWidth, GameObject.Find("Scroll").GetComponent<RectTransform>().rect.height * GameObject.Find("Scroll").GetComponent<RectTransform>().localScale.y);
			
			RectTransform rt_scroll = canvas.GetComponent<RectTransform>(); 
			rt_scroll.sizeDelta = new Vector2 (screenWidth,  GameObject.Find("Scroll").GetComponent<RectTransform>().rect.height * GameObject.Find("Scroll").GetComponent<RectTransform>().localScale.y);
			
			GameObject.Find("Scroll").GetComponent<RectTransform>().sizeDelta = new Vector2(GameObject.Find("Scroll").GetComponent<RectTransform>().sizeDelta.x * 1.5f, GameObject.Find("Scroll").GetComponent<RectTransform>().sizeDelta.y * 1.5f);
		}
		
		if(this.gameObject == off)
		{
			Instantiate (zoom_on, new Vector3(0,0,-1), Quaternion.identity);
			
			on = GameObject.Find("zoom+(Clone)");
			
			on.transform.SetParent(GameObject.Find("Background").transform);
			
			on.transform.localScale = new Vector3 (1, 1, 1);
			
			hauteur_max = new Vector3 (on.collider2D.bounds.size.x,on.collider2D.bounds.size.y,0);
			
			Vector3 Onscreen = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 1));
			
			on.transform.position = new Vector3(Onscreen.x+ hauteur_max.x/2, Onscreen.y + hauteur_max.y/2, on.transform.position.z);
			
			Destroy(this.gameObject);
			
			GameObject canvas = GameObject.Find("/Canvas(Clone)");
			// Removed at once rather than at frame end, so a Find for the canvas later in this
			// frame already fails; Sommet uses that Find to tell zoomed from normal view.
			DestroyImmediate(canvas);
			
			float taille_Y = Screen.height;
			
			RectTransform RectTransformScroll = GameObject.Find("Scroll").GetComponent<RectTransform>();
			
			string category = PlayerPrefs.GetString("menu_cat");
			
			// Title named from the saved menu category, with Titre_vierge_menu2 used when no such
			// object exists.
			GameObject titre = GameObject.Find("Titre_"+category+"_menu2");
			if (!titre)
			{
				titre = GameObject.Find("Titre_vierge_menu2");
			}
					
			Vector3 hauteur_max2 = new Vector3(0,titre.collider2D.bounds.size.y,0);
			
			GameObject.Find("Scroll").transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width/2, taille_Y, 1));
			
			GameObject.Find("Scroll").transform.position = new Vector3(0,GameObject.Find("Scroll").transform.position.y - RectTransformScroll.rect.height/2 * RectTransformScroll.localScale.y - (hauteur_max2.y*1.1f),0);
			
			GameObject content = GameObject.Find ("/Background/Middleground/Scroll/Content");
			Transform[] Enfants = content.GetComponentsInChildren<Transform>(); 
	       	foreach (Transform Enfant in Enfants) 
	       	{
	            Enfant.gameObject.layer = 0;
	       	}
			
			// Divides by the same 1.5 used when zooming in, restoring the size.
			GameObject.Find("Scroll").GetComponent<RectTransform>().sizeDelta = new Vector2(GameObject.Find("Scroll").GetComponent<RectTransform>().sizeDelta.x / 1.5f, GameObject.Find("Scroll").GetComponent<RectTransform>().sizeDelta.y / 1.5f);
			
			// Position ends at the value saved at zoom-in.
			GameObject.Find("Scroll").transform.position = scroll_position;
		}
	
	
	}	
}
