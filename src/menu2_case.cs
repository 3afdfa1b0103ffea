/*
 * Level tile in the selection grid. A press plays the click sound when audio is on and animates
 * the number label. A release within 1 world unit of the press, without leaving the tile, loads
 * the scene named from the stored category and numero.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu2_case : MonoBehaviour
{
	private Vector3 positiondown;
	private Vector3 positionup;
	
	/// <summary>
	/// Set by menu2 when the tile is built; with "menu_cat" it forms the scene name, for example
	/// "pack1Niveau3".
	/// </summary>
	public int numero;
	/// <summary>
	/// "ok" only between a press on this tile and either a release or OnMouseExit, which resets it
	/// so that drags that leave the tile do nothing.
	/// </summary>
	private string valid="pasok";
	private AudioSource son;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("audio")==1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip = GameObject.Find("Audio2").GetComponent<sound2>().soundbouton;
			son.Play();
		}
		
		transform.GetComponentInChildren<Transform>().Find("Titre").animation.Play("Menu2_chiffre_clic");
	}
	
	void OnMouseUp()
	{
		transform.GetComponentInChildren<Transform>().Find("Titre").animation.Play("Menu2_chiffre_clic_finish");
	}
	
	void OnMouseOver()
	{
		if (Input.GetMouseButtonDown(0)){
			positiondown = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			valid="ok";
		}
		if (Input.GetMouseButtonUp(0)){
			if (valid=="ok"){
				positionup = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				if (Vector3.Distance(positiondown,positionup)<=1)
				{
					var nom_cat = PlayerPrefs.GetString("menu_cat");
					Application.LoadLevel(nom_cat+"Niveau"+numero);
				}
			}
		}
	}

	void OnMouseExit(){
		valid="pasok";
	}
}
