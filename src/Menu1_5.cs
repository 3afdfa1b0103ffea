using UnityEngine;
using System.Collections;

/// <summary>
/// Script of the Menu1.5 screen: scales Background like the other screens and fills, from its two
/// inspector arrays, the number of levels of each category that the other screens read.
/// </summary>
public class Menu1_5 : MonoBehaviour {

	/// <summary>
	/// Category key to its number of levels, read with an (int) cast.
	/// </summary>
	public static Hashtable nombre_level_categorie = new Hashtable();
	public string[] categorie;
	public int[] nombre_level;

	void Start () {
		RectTransform fond = GameObject.Find("Background").GetComponent<RectTransform>();
		// A scale of 0 means none was computed, so the Background keeps its scene scale.
		if (Menu1.scale != 0)
		{
			fond.localScale = new Vector3(Menu1.scale, Menu1.scale, 1);
		}

		//on retient le nombre de niveau de chaque categorie
		for (int i = 0; i < categorie.Length; i++)
		{
			nombre_level_categorie[categorie[i]] = nombre_level[i];
		}
	}
}
