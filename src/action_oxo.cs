/*
 * Spawns the menu decoration matching the colour stored under the PlayerPrefs key oxo, choosing
 * among four prefabs, and places it under Background.
 */
using UnityEngine;

public class action_oxo : MonoBehaviour {

	public Transform oxo_rouge;
	public Transform oxo_jaune;
	public Transform oxo_bleu;
	public Transform oxo_vert;
	
	GameObject GOoxo;
	string Soxo;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	/// <summary>
	/// When the key is missing, Jaune is used and saved. The clone is found by its default (Clone)
	/// name, moved to local z -1 under Background, and renamed without the suffix so later lookups
	/// use the plain name.
	/// </summary>
	void oxo()
	{
		if (PlayerPrefs.HasKey("oxo"))
		{
			Soxo = PlayerPrefs.GetString ("oxo");
		}
		else
		{ 
			Soxo = "Jaune";
			PlayerPrefs.SetString ("oxo", "Jaune");
		}
		
		if(Soxo == "Jaune")
		{
			Instantiate (oxo_jaune, new Vector3(0, -11, 0), Quaternion.identity);
			GOoxo = GameObject.Find ("Jaune_oxo_menu1(Clone)");
			
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			
			Vector3 localposition = GOoxo.transform.localPosition;
			localposition.z = -1;
			GOoxo.transform.localPosition = localposition;
			GOoxo.transform.name = "Jaune_oxo_menu1";
		}
		
		if(Soxo == "Rouge")
		{
			Instantiate (oxo_rouge, new Vector3(0, -11, 0), Quaternion.identity);
			GOoxo = GameObject.Find ("Rouge_oxo_menu1(Clone)");
			
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			
			Vector3 localposition = GOoxo.transform.localPosition;
			localposition.z = -1;
			GOoxo.transform.localPosition = localposition;
			GOoxo.transform.name = "Rouge_oxo_menu1";
		}
		
		if(Soxo == "Bleu")
		{
			Instantiate (oxo_bleu, new Vector3(0, -11, 0), Quaternion.identity);
			GOoxo = GameObject.Find ("Bleu_oxo_menu1(Clone)");
			
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			
			Vector3 localposition = GOoxo.transform.localPosition;
			localposition.z = -1;
			GOoxo.transform.localPosition = localposition;
			GOoxo.transform.name = "Bleu_oxo_menu1";
		}
		
		if(Soxo == "Vert")
		{
			Instantiate (oxo_vert, new Vector3(0, -11, 0), Quaternion.identity);
			GOoxo = GameObject.Find ("Vert_oxo_menu1(Clone)");
			
			GOoxo.transform.SetParent(GameObject.Find("Background").transform);
			
			Vector3 localposition = GOoxo.transform.localPosition;
			localposition.z = -1;
			GOoxo.transform.localPosition = localposition;
			GOoxo.transform.name = "Vert_oxo_menu1";
		}
		
		// Reparenting keeps world scale by changing the local one, so the local scale is reset to
		// 1.
		GOoxo.transform.localScale = new Vector3 (1,1,1);
	}
}
