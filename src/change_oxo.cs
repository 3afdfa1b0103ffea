using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each colour button shows its own mascot and swaps the background to a fixed next colour: jaune
/// gives rouge, rouge gives vert, bleu gives jaune, vert gives bleu.
/// </summary>
public class change_oxo : MonoBehaviour {

	//photo du fond
	public Transform fond_rouge;
	/// <summary>
	/// Background prefabs are chosen by colour, and each branch spawns a different colour from the
	/// one it destroys.
	/// </summary>
	public Transform fond_jaune;
	public Transform fond_bleu;
	public Transform fond_vert;

	//photo oxo pour affichage accueil
	public string couleur;
	/// <summary>
	/// These fields are set in the branch that ran and are used by the scale reset at the end of
	/// the click.
	/// </summary>
	private GameObject fond;
	public Transform oxo_rouge;
	public Transform oxo_jaune;
	public Transform oxo_bleu;
	public Transform oxo_vert;
	private GameObject GOoxo;

	//son
	private AudioSource son;

	void Start() 
	{
	
	}
	
	void Update() 
	{
	
	}

	/// <summary>
	/// Every later lookup depends on exact object names, so the prefab names and the renames below
	/// must stay in step.
	/// </summary>
	void OnMouseDown()
	{	
		//on regarde la couleur qui a été choisi
		if(couleur=="jaune")
		{
			//on joue le son
			if(PlayerPrefs.GetInt("audio")==1)
			{
				son=GameObject.Find("Audio2").GetComponent<AudioSource>();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundclicjaune;
				son.Play();
			}

			//on change le fond
			Instantiate(fond_rouge, new Vector3(0,0,0), Quaternion.identity);
			//on recupere l'objet
			fond=GameObject.Find("Rouge_menu1(Clone)");
			//on le place dans background
			fond.transform.SetParent(GameObject.Find("Background").transform);
			// SetParent keeps the world position, so z is forced back to 0 in parent space to keep
			// the background behind the mascot.
			Vector3 pos=fond.transform.localPosition;
			pos.z=0;
			fond.transform.localPosition=pos;
			//on le renomme
			fond.transform.name="Rouge_menu1";

			//on le verouille
			fond.GetComponent<Animator>().enabled=false;

			//on detruit l'ancien fond
			GameObject GOFond;
			// Only an object named exactly Jaune_menu1 is removed, and Find returns null when no
			// such object exists.
			GOFond=GameObject.Find("Jaune_menu1");
			Destroy(GOFond);

			//on recupere la taille de la camera
			float cameraHeight = Camera.main.orthographicSize*2;
			// Screen.width multiplies the float first, so the aspect division is done in floating
			// point.
			float cameraWidth = cameraHeight*Screen.width/Screen.height;
			//on cherche la position width du fond
			RectTransform rect_fond=fond.GetComponent<RectTransform>();
			// Example: orthographicSize 5 on a 1080x1920 screen gives a height of 10 and a width
			// of 5.625. With a rect width of 100, the divisor is 80, so the result is
			// 1.4*5.625/80, about 0.098.
			float position_fond=1.4f*(cameraWidth/(rect_fond.rect.width-rect_fond.rect.width/5));

			//on ajoute l'oxo
			Instantiate(oxo_jaune, new Vector3(0,position_fond,-1), Quaternion.identity);
			//on recupere l'objet
			GOoxo=GameObject.Find("Jaune_oxo_menu1(Clone)");
			//on le place dans background
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			// The mascot's local z is -1, which puts it in front of the background at z 0.
			Vector3 posO=GOoxo.transform.localPosition;
			posO.z=-1;
			GOoxo.transform.localPosition=posO;
			//on le renomme
			GOoxo.transform.name="Jaune_oxo_menu1";

			//on le verouille
			GOoxo.GetComponent<Animator>().enabled=false;
			
			//on detruit l'ancien oxo
			GameObject old_oxo;
			// Which old mascot is removed is fixed per branch, so it only matches if the scene is
			// in the expected prior state.
			old_oxo=GameObject.Find("Bleu_oxo_menu1");
			Destroy(old_oxo);

			//on enregistre sa couleur
			PlayerPrefs.SetString("oxo","Jaune");
		}
		// These are separate if statements, not else-if, but couleur matches at most one of them.
		if(couleur=="rouge")
		{
			//on joue le son
			if(PlayerPrefs.GetInt("audio")==1)
			{
				son=GameObject.Find("Audio2").GetComponent<AudioSource>();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundclicrouge;
				son.Play();
			}

			//on change le fond
			Instantiate(fond_vert, new Vector3(0,0,0), Quaternion.identity);
			//on recupere l'objet
			fond=GameObject.Find("Vert_menu1(Clone)");
			//on le place dans background
			fond.transform.SetParent(GameObject.Find("Background").transform);
			// The same parenting and z reset are applied here as in the jaune branch.
			Vector3 pos=fond.transform.localPosition;
			pos.z=0;
			fond.transform.localPosition=pos;
			//on le renomme
			fond.transform.name="Vert_menu1";

			//on le verouille
			fond.GetComponent<Animator>().enabled=false;
			
			//on detruit l'ancien fond
			GameObject GOFond;
			// Renaming without "(Clone)" is what lets a later click find this background by its
			// plain name.
			GOFond=GameObject.Find("Rouge_menu1");
			Destroy(GOFond);

			//on recupere la taille de la camera
			float cameraHeight = Camera.main.orthographicSize*2;
			float cameraWidth = cameraHeight*Screen.width/Screen.height;
			//on cherche la position width du fond
			RectTransform rect_fond=fond.GetComponent<RectTransform>();
			// The same position formula is used in all four branches, so a change to one must be
			// copied to the others.
			float position_fond=1.4f*(cameraWidth/(rect_fond.rect.width-rect_fond.rect.width/5));
			
			//on ajoute l'oxo
			Instantiate(oxo_rouge, new Vector3(0,position_fond,-1), Quaternion.identity);
			//on recupere l'objet
			GOoxo=GameObject.Find("Rouge_oxo_menu1(Clone)");
			//on le place dans background
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 posO=GOoxo.transform.localPosition;
			posO.z=-1;
			GOoxo.transform.localPosition=posO;
			//on le renomme
			GOoxo.transform.name="Rouge_oxo_menu1";

			//on le verouille
			GOoxo.GetComponent<Animator>().enabled=false;
			
			//on detruit l'ancien oxo
			GameObject old_oxo;
			old_oxo=GameObject.Find("Jaune_oxo_menu1");
			Destroy(old_oxo);
			
			//on enregistre sa couleur
			PlayerPrefs.SetString("oxo","Rouge");
		}
		// A bleu click spawns the jaune background.
		if(couleur=="bleu")
		{
			//on joue le son
			if(PlayerPrefs.GetInt("audio")==1)
			{
				son=GameObject.Find("Audio2").GetComponent<AudioSource>();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundclicbleu;
				son.Play();
			}

			//on change le fond
			Instantiate(fond_jaune, new Vector3(0,0,0), Quaternion.identity);
			//on recupere l'objet
			fond=GameObject.Find("Jaune_menu1(Clone)");
			//on le place dans background
			fond.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 pos=fond.transform.localPosition;
			pos.z=0;
			fond.transform.localPosition=pos;
			//on le renomme
			fond.transform.name="Jaune_menu1";
			
			//on le verouille
			fond.GetComponent<Animator>().enabled=false;
			
			//on detruit l'ancien fond
			GameObject GOFond;
			GOFond=GameObject.Find("Bleu_menu1");
			Destroy(GOFond);
			
			//on recupere la taille de la camera
			float cameraHeight = Camera.main.orthographicSize*2;
			float cameraWidth = cameraHeight*Screen.width/Screen.height;
			//on cherche la position width du fond
			RectTransform rect_fond=fond.GetComponent<RectTransform>();
			float position_fond=1.4f*(cameraWidth/(rect_fond.rect.width-rect_fond.rect.width/5));
			
			//on ajoute l'oxo
			Instantiate(oxo_bleu, new Vector3(0,position_fond,-1), Quaternion.identity);
			//on recupere l'objet
			GOoxo=GameObject.Find("Bleu_oxo_menu1(Clone)");
			//on le place dans background
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 posO=GOoxo.transform.localPosition;
			posO.z=-1;
			GOoxo.transform.localPosition=posO;
			//on le renomme
			GOoxo.transform.name="Bleu_oxo_menu1";

			//on le verouille
			GOoxo.GetComponent<Animator>().enabled=false;
			
			//on detruit l'ancien oxo
			GameObject old_oxo;
			old_oxo=GameObject.Find("Vert_oxo_menu1");
			Destroy(old_oxo);
			
			//on enregistre sa couleur
			PlayerPrefs.SetString("oxo","Bleu");
		}
		// A vert click spawns the bleu background.
		if(couleur=="vert")
		{
			//on joue le son
			if(PlayerPrefs.GetInt("audio")==1)
			{
				son=GameObject.Find("Audio2").GetComponent<AudioSource>();
				son.clip=GameObject.Find("Audio2").GetComponent<sound2>().soundclicvert;
				son.Play();
			}

			//on change le fond
			Instantiate(fond_bleu, new Vector3(0,0,0), Quaternion.identity);
			//on recupere l'objet
			fond=GameObject.Find("Bleu_menu1(Clone)");
			//on le place dans background
			fond.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 pos=fond.transform.localPosition;
			pos.z=0;
			fond.transform.localPosition=pos;
			//on le renomme
			fond.transform.name="Bleu_menu1";
			
			//on le verouille
			fond.GetComponent<Animator>().enabled=false;
			
			//on detruit l'ancien fond
			GameObject GOFond;
			GOFond=GameObject.Find("Vert_menu1");
			Destroy(GOFond);
			
			//on recupere la taille de la camera
			float cameraHeight = Camera.main.orthographicSize*2;
			float cameraWidth = cameraHeight*Screen.width/Screen.height;
			//on cherche la position width du fond
			RectTransform rect_fond=fond.GetComponent<RectTransform>();
			float position_fond=1.4f*(cameraWidth/(rect_fond.rect.width-rect_fond.rect.width/5));
			
			//on ajoute l'oxo
			Instantiate(oxo_vert, new Vector3(0,position_fond,-1), Quaternion.identity);
			//on recupere l'objet
			GOoxo=GameObject.Find("Vert_oxo_menu1(Clone)");
			//on le place dans background
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 posO=GOoxo.transform.localPosition;
			posO.z=-1;
			GOoxo.transform.localPosition=posO;
			//on le renomme
			GOoxo.transform.name="Vert_oxo_menu1";

			//on le verouille
			GOoxo.GetComponent<Animator>().enabled=false;
			
			//on detruit l'ancien oxo
			GameObject old_oxo;
			old_oxo=GameObject.Find("Rouge_oxo_menu1");
			Destroy(old_oxo);
			
			//on enregistre sa couleur
			PlayerPrefs.SetString("oxo","Vert");
		}
		//on reprend la taille
		GOoxo.transform.localScale=new Vector3(1,1,1);
		// SetParent keeps world scale, so both objects are reset to a local scale of 1 to match
		// the Background's scale.
		fond.transform.localScale=new Vector3(1,1,1);
	}
}
