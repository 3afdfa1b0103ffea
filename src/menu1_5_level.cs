/*
 * Turns a press on a category tile into navigation. The press plays the click sound when audio is
 * on and animates the child title. A release within 1 world unit of the press point, without
 * leaving the collider in between, acts on nom_cat. Ordinary categories store nom_cat under
 * "menu_cat" and load Menu2. "pack1", "invite" and "partage" first require a PlayerPrefs key named
 * after the category; without it they send the player to the Store or to a Facebook request, share
 * or login, whose callbacks are in Pre_intro.
 */
using UnityEngine;
using Facebook;
using UnityEngine.UI;

public class menu1_5_level : MonoBehaviour
{
	private Vector3 positiondown;
	private Vector3 positionup;
	
	/// <summary>
	/// Category key that selects the branch in OnMouseOver and is stored as "menu_cat" for Menu2 to
	/// read.
	/// </summary>
	public string nom_cat=string.Empty;
	/// <summary>
	/// Tap flag: "ok" after a press over the tile, and reset to "pasok" by OnMouseExit so that a
	/// drag leaving the tile cannot trigger navigation.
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
	
		transform.GetComponentInChildren<Transform>().Find("Titre").animation.Play("Menu1_5_texte1_2");
	}
	
	void OnMouseUp()
	{
		transform.GetComponentInChildren<Transform>().Find("Titre").animation.Play("Menu1_5_texte1_3");
	}
	
	void OnMouseOver()
	{
		if (Input.GetMouseButtonDown(0)){
			positiondown = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			valid="ok";
		}
		if (Input.GetMouseButtonUp(0))
		{
			if (valid=="ok"){
				positionup = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// The gesture counts as a tap only when the pointer moved at most 1 world unit, so
				// scrolling past a tile does not open its category.
				if (Vector3.Distance(positiondown,positionup)<=1)
				{
					if (nom_cat == "pack1") {
						// Access depends only on whether the key named after the category exists,
						// not on its value.
						if (PlayerPrefs.HasKey(nom_cat)){
							PlayerPrefs.SetString("menu_cat",nom_cat);
							Application.LoadLevel("Menu2");
						}
						else
						{
							Application.LoadLevel("Store");
						}
					}
					else if (nom_cat == "invite") {
						if (PlayerPrefs.HasKey(nom_cat)){
							PlayerPrefs.SetString("menu_cat",nom_cat);
							Application.LoadLevel("Menu2");
						}
						else if (FB.IsLoggedIn)
						{
							FacebookDelegate callback = Pre_intro.InviteCallback;
							FB.AppRequest("V3CK is fun! Try it!", null, null, null, null, string.Empty, string.Empty, callback);
						}
						else
						{
							// Without a Facebook session the player is asked to log in first, and
							// Pre_intro.LoginInviteCallback handles what follows.
							FB.Login("email,publish_actions", Pre_intro.LoginInviteCallback);						
						}
					}
					else if (nom_cat == "partage") {
						if (PlayerPrefs.HasKey(nom_cat)){
							PlayerPrefs.SetString("menu_cat",nom_cat);
							Application.LoadLevel("Menu2");
						}
						else if (FB.IsLoggedIn)
						{
							string titre = GameObject.Find("Global").GetComponent<Global>().ReadValue("share_share_titre");
							string texte = GameObject.Find("Global").GetComponent<Global>().ReadValue("share_share_texte");
							
							string name = titre;
							string cLink = "https://play.google.com/store/apps/details?id=com.Cymelix.V3ck&hl=fr";
							string cCaption = "V3CK";
							string cDescription = texte;
							string Imagelink ="http://media.example/veck/images/icone.png";
							FB.Feed
							(
								linkCaption: cCaption,
								picture: Imagelink,
								linkName: name,
								link: cLink,
								linkDescription: cDescription,
								callback: Pre_intro.ShareCallback
							);
						}
						else
						{
							FB.Login("email,publish_actions", Pre_intro.LoginCallback);						
						}
					}
					else {
						PlayerPrefs.SetString("menu_cat",nom_cat);
						Application.LoadLevel("Menu2");
					}
				}
			}
		}		
	}

	void OnMouseExit(){
		valid="pasok";
	}
}
