/*
 * Builds the instructions scene once in Start. It scales Background by Menu1.scale, adds a finger
 * in the saved colour and a French or English title under Background, then aligns the title and
 * two instruction blocks to fixed fractions of the screen height and fills six texts from Global.
 * Each spawned object is found by its "(Clone)" name right after Instantiate and then renamed, so
 * later lookups use the plain name.
 */
using UnityEngine;
using UnityEngine.UI;

public class instructions_fond : MonoBehaviour {
	string oxo;
	
	public Transform doigt_rouge;
	public Transform doigt_jaune;
	public Transform doigt_bleu;
	public Transform doigt_vert;
	
	GameObject GOdoigt;
	
	/// <summary>
	/// Public and static, so the chosen code stays readable after Start and across scenes.
	/// </summary>
	public static string currentLanguage;
	public Transform titre_fr;
	public Transform titre_en;
	GameObject titre;
	Vector3 hauteur_max;

		// Use this for initialization
	void Start () 
	{
	
	
		RectTransform myRect = GameObject.Find ("Background").GetComponent<RectTransform> ();

		// A zero Menu1.scale leaves Background at its scene scale.
		if (Menu1.scale != 0) {
			myRect.localScale = new Vector3 (Menu1.scale, Menu1.scale, 1);
		}
		
		// An unset colour defaults to Jaune and is saved; an unknown value adds no finger.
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
		// The spawn position is replaced by the local position once parented, so the finger sits
		// at (6.98,-2.5,-5) in Background's space whatever its scale.
		Instantiate(doigt_jaune, new Vector3(6.98f,-2.5f,-5), Quaternion.identity);
		GOdoigt=GameObject.Find("jaune_doigt_instructions(Clone)");
		GOdoigt.transform.SetParent (GameObject.Find("Background").transform);
			Vector3 vect=GOdoigt.transform.localPosition;   
			vect.x=6.98f;
			vect.y=-2.5f;
			vect.z=-5f;
			GOdoigt.transform.localPosition=vect;

		GOdoigt.transform.name=("jaune_doigt_instructions");
		}
		if(oxo=="Rouge")
		{
		Instantiate(doigt_rouge, new Vector3(6.98f,-2.5f,-5), Quaternion.identity);
		GOdoigt=GameObject.Find("rouge_doigt_instructions(Clone)");
		GOdoigt.transform.SetParent (GameObject.Find("Background").transform);
			Vector3 vect=GOdoigt.transform.localPosition;   
			vect.x=6.98f;
			vect.y=-2.5f;
			vect.z=-5f;
			GOdoigt.transform.localPosition=vect;

		GOdoigt.transform.name=("rouge_doigt_instructions");
		}
		if(oxo=="Bleu")
		{
		Instantiate(doigt_bleu, new Vector3(6.98f,-2.5f,-5), Quaternion.identity);
		GOdoigt=GameObject.Find("bleu_doigt_instructions(Clone)");
		GOdoigt.transform.SetParent (GameObject.Find("Background").transform);
			Vector3 vect=GOdoigt.transform.localPosition;   
			vect.x=6.98f;
			vect.y=-2.5f;
			vect.z=-5f;
			GOdoigt.transform.localPosition=vect;

		GOdoigt.transform.name=("bleu_doigt_instructions");
		}
		if(oxo=="Vert")
		{
		Instantiate(doigt_vert, new Vector3(6.98f,-2.5f,-5), Quaternion.identity);
		GOdoigt=GameObject.Find("vert_doigt_instructions(Clone)");
		GOdoigt.transform.SetParent (GameObject.Find("Background").transform);
			Vector3 vect=GOdoigt.transform.localPosition;   
			vect.x=6.98f;
			vect.y=-2.5f;
			vect.z=-5f;
			GOdoigt.transform.localPosition=vect;

		GOdoigt.transform.name=("vert_doigt_instructions");
		}
		
		
		// Only French and English are mapped; other languages leave the field as it was, and a
		// null value falls back to en below.
		switch(Application.systemLanguage) 
		 { 
		   case SystemLanguage.French: 
		         currentLanguage="fr"; 
		           break; 
		   case SystemLanguage.English: 
		        currentLanguage="en"; 
				break;
		 }    
		
		if(currentLanguage==null)
		{
		currentLanguage="en"; 
		}
		
			
		if(currentLanguage=="fr")
		{
		


		// Local y 6 is only a start value: the top alignment below replaces y, while local x 0 and
		// z -1 remain.
		Instantiate(titre_fr, new Vector3(0f,-0.15f,-3), Quaternion.identity);
		titre=GameObject.Find("Titre_fr_instructions(Clone)");
		titre.transform.SetParent (GameObject.Find("Background").transform);
			Vector3 vect=titre.transform.localPosition;   
			vect.x=0f;
			vect.y=6f;
			vect.z=-1f;
			titre.transform.localPosition=vect;

		titre.transform.name=("Titre_fr_instructions");
			
		float ecran = Screen.height;
		hauteur_max = new Vector3 (0, GameObject.Find("Titre_fr_instructions").renderer.bounds.size.y, 0); 
		// The anchor is 1/40 of the screen height below the top, e.g. 780 px on an 800 px screen.
		// The title's top edge is placed there using its renderer height in world units.
		Vector3 ancre = Camera.main.ScreenToWorldPoint (new Vector3 (0, ecran-(ecran/40), 1)); //point a gauche de la camera

		GameObject.Find("Titre_fr_instructions").transform.position = new Vector3 (GameObject.Find("Titre_fr_instructions").transform.position.x, ancre.y- (hauteur_max.y / 2), GameObject.Find("Titre_fr_instructions").transform.position.z);
		}
		else
		{

		Instantiate(titre_en, new Vector3(0f,-0.15f,-3), Quaternion.identity);
		titre=GameObject.Find("Titre_en_instructions(Clone)");
		titre.transform.SetParent (GameObject.Find("Background").transform);
			Vector3 vect=titre.transform.localPosition;   
			vect.x=0f;
			vect.y=6f;
			vect.z=-1f;
			titre.transform.localPosition=vect;

		titre.transform.name=("Titre_en_instructions");
			
		float ecran = Screen.height;
		hauteur_max = new Vector3 (0, GameObject.Find("Titre_en_instructions").renderer.bounds.size.y, 0); 
		Vector3 ancre = Camera.main.ScreenToWorldPoint (new Vector3 (0, ecran-(ecran/40), 1)); //point a gauche de la camera

		GameObject.Find("Titre_en_instructions").transform.position = new Vector3 (GameObject.Find("Titre_en_instructions").transform.position.x, ancre.y- (hauteur_max.y / 2), GameObject.Find("Titre_en_instructions").transform.position.z);
		}


			float ecran2 = Screen.height;

			// sizeDelta is in the RectTransform's own units; lossyScale turns it into world units, as the anchor is.
			hauteur_max = new Vector3 (0, GameObject.Find("Instruction1_object").GetComponent<RectTransform>().sizeDelta.y * GameObject.Find("Instruction1_object").transform.lossyScale.y, 0); 
			// Instruction1's top edge goes 1/10 of the screen height below the top, e.g. 720 px on
			// an 800 px screen.
			Vector3 ancre2 = Camera.main.ScreenToWorldPoint (new Vector3 (0, ecran2-(ecran2/10 ), 1)); //point a gauche de la camera

			GameObject.Find("Instruction1_object").transform.position = new Vector3 (GameObject.Find("Instruction1_object").transform.position.x, ancre2.y- (hauteur_max.y / 2), GameObject.Find("Instruction1_object").transform.position.z);


			

			hauteur_max = new Vector3 (0, GameObject.Find("Instruction2_object").GetComponent<RectTransform>().sizeDelta.y * GameObject.Find("Instruction2_object").transform.lossyScale.y, 0); 
			// Instruction2's top edge goes a quarter of the screen height below the top, e.g. 600
			// px on an 800 px screen.
			Vector3 ancre0 = Camera.main.ScreenToWorldPoint (new Vector3 (0, ecran2-(ecran2/4), 1)); //point a gauche de la camera

			GameObject.Find("Instruction2_object").transform.position = new Vector3 (GameObject.Find("Instruction2_object").transform.position.x, ancre0.y- (hauteur_max.y / 2), GameObject.Find("Instruction2_object").transform.position.z);
			
				
			// Texts come from the Global object by the keys instructions1 to instructions6, one
			// per text object.
			string texte1=GameObject.Find ("Global").GetComponent<Global>().ReadValue("instructions1");
			GameObject.Find("Instructions1").GetComponent<Text>().text=texte1;
			
			string texte2=GameObject.Find ("Global").GetComponent<Global>().ReadValue("instructions2");
			GameObject.Find("Instructions2").GetComponent<Text>().text=texte2;
			
			string texte3=GameObject.Find ("Global").GetComponent<Global>().ReadValue("instructions3");
			GameObject.Find("Instructions3").GetComponent<Text>().text=texte3;
			
			string texte4=GameObject.Find ("Global").GetComponent<Global>().ReadValue("instructions4");
			GameObject.Find("Instructions4").GetComponent<Text>().text=texte4;
			
			string texte5=GameObject.Find ("Global").GetComponent<Global>().ReadValue("instructions5");
			GameObject.Find("Instructions5").GetComponent<Text>().text=texte5;
			
			string texte6=GameObject.Find ("Global").GetComponent<Global>().ReadValue("instructions6");
			GameObject.Find("Instructions6").GetComponent<Text>().text=texte6;
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
