using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This script shows the saved mascot on the credits screen and fills the text fields from Global.
/// </summary>
public class credits_fond : MonoBehaviour 
{

	//oxo
	private string oxo;
	public Transform oxo_rouge;
	public Transform oxo_jaune;
	public Transform oxo_bleu;
	public Transform oxo_vert;
	private GameObject GOoxo;

	void Start () 
	{
		//on fait le scale du background
		RectTransform bg=GameObject.Find("Background").GetComponent<RectTransform>();
		// A value of 0 means no scale was stored, so the Background keeps its scene scale.
		if(Menu1.scale!=0)
		{
			bg.localScale=new Vector3(Menu1.scale,Menu1.scale,1);
		}

		//on recupere l oxo
		if(PlayerPrefs.HasKey("oxo"))
		{
			// The value must be one of Jaune, Rouge, Bleu or Vert, written with the same case that
			// change_oxo saves.
			oxo=PlayerPrefs.GetString("oxo");
		}
		else
		{
			// With no saved colour, the default is Jaune, and it is stored so later scenes read
			// the same value.
			oxo="Jaune";
			PlayerPrefs.SetString("oxo","Jaune");
		}
		//on affiche l'oxo correspondant
		if(oxo=="Jaune")
		{
			//on instancie
			Instantiate(oxo_jaune, new Vector3(0,15f,0), Quaternion.identity);
			//on recupere son objet
			GOoxo=GameObject.Find("Jaune_oxo_credits(Clone)");
			//on le place dans background
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			// Parenting keeps the world position, so local z is reset to 0 in the Background's
			// space.
			Vector3 posO=GOoxo.transform.localPosition;
			posO.z=0;
			GOoxo.transform.localPosition=posO;
			//on le renomme
			GOoxo.transform.name="Jaune_oxo_credits";
		}
		// Each prefab must be named <Colour>_oxo_credits so that the Find for "(Clone)" matches
		// it.
		if(oxo=="Rouge")
		{
			//on instancie
			Instantiate(oxo_rouge, new Vector3(0,15f,0), Quaternion.identity);
			//on recupere son objet
			GOoxo=GameObject.Find("Rouge_oxo_credits(Clone)");
			//on le place dans background
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 posO=GOoxo.transform.localPosition;
			posO.z=0;
			GOoxo.transform.localPosition=posO;
			//on le renomme
			GOoxo.transform.name="Rouge_oxo_credits";
		}
		if(oxo=="Bleu")
		{
			//on instancie
			Instantiate(oxo_bleu, new Vector3(0,15f,0), Quaternion.identity);
			//on recupere son objet
			GOoxo=GameObject.Find("Bleu_oxo_credits(Clone)");
			//on le place dans background
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 posO=GOoxo.transform.localPosition;
			posO.z=0;
			GOoxo.transform.localPosition=posO;
			//on le renomme
			GOoxo.transform.name="Bleu_oxo_credits";
		}
		if(oxo=="Vert")
		{
			//on instancie
			Instantiate(oxo_vert, new Vector3(0,15f,0), Quaternion.identity);
			//on recupere son objet
			GOoxo=GameObject.Find("Vert_oxo_credits(Clone)");
			//on le place dans background
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			Vector3 posO=GOoxo.transform.localPosition;
			posO.z=0;
			GOoxo.transform.localPosition=posO;
			//on le renomme
			GOoxo.transform.name="Vert_oxo_credits";
		}
		//on reprend la taille
		GOoxo.transform.localScale=new Vector3(1,1,1);

		//on gere les metiers en recuperant la variable dans le script Global
		string m1=GameObject.Find("Global").GetComponent<Global>().ReadValue("metier1");
		//on la display
		GameObject.Find("Metier1").GetComponent<Text>().text=m1;

		//on gere les metiers en recuperant la variable dans le script Global
		string m2=GameObject.Find("Global").GetComponent<Global>().ReadValue("metier2");
		//on la display
		GameObject.Find("Metier2").GetComponent<Text>().text=m2;
		
		//on gere la musique en recuperant la variable dans le script Global
		string mus=GameObject.Find("Global").GetComponent<Global>().ReadValue("musique");
		//on la display
		GameObject.Find("Musique").GetComponent<Text>().text=mus;

		//on gere le copyright en recuperant la variable dans le script Global
		string cp=GameObject.Find("Global").GetComponent<Global>().ReadValue("copyright");
		//on la display
		GameObject.Find("Copyright").GetComponent<Text>().text=cp;
	}
	
	void Update () 
	{
	
	}
}
