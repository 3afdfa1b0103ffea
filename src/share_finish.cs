using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Posts a finished-level message to Facebook, or asks to log in first; fires only if released on
/// the button.
/// </summary>
public class share_finish : MonoBehaviour {
	
	string valid = "pasok";
	
	string num;
	
	int numero;
	
	AudioSource son;
	
	void Start() {

	}

	void Update() {

	}
	
	
	void OnMouseDown() {
		if (PlayerPrefs.GetInt("audio") == 1)
		{
			son = GameObject.Find("Audio2").GetComponent<AudioSource>();
			son.clip = (GameObject.Find("Audio2").GetComponent("sound2") as sound2).soundbouton;
			son.Play();
		}
		
		GetComponent<SpriteRenderer>().sprite = Resources.Load("Background/Credits/Fb_on_credits", typeof(Sprite)) as Sprite;
		
		GameObject.Find("Fb_off_text").GetComponent<Text>().color = new Color(0.2588235f, 0.372549f, 0.6117647f);
		
		
		
		valid = "ok";
	
	}
	
	void OnMouseUp() {
		
		GetComponent<SpriteRenderer>().sprite = Resources.Load("Background/Credits/Fb_off_credits", typeof(Sprite)) as Sprite;
		
		GameObject.Find("Fb_off_text").GetComponent<Text>().color = new Color(0.2784314f, 0.2784314f, 0.2784314f);
		
		if (valid == "ok")
		{
			// On recupere le numembre du niveau
					
			string name = Application.loadedLevelName;
			this.num = "";
			// Digits of the scene name form the level number, but the character after a 'k' is
			// skipped, as in level, Resultat and Change_level: "pack1Niveau3" gives 3. A name with
			// no digits makes int.Parse throw.
			bool pack = false;
			foreach (char c in name)
			{
				if (char.IsDigit(c) && !pack)
				{
					this.num += c.ToString ();
				}
				pack = c == 'k';
			}
			
			numero = int.Parse(num);
			
			
			if (FB.IsLoggedIn) 
			{
				partager();
				}
				else {
					// When not logged in, the login's callback posts once signed in.
					FB.Login("email,publish_actions", Pre_intro.LoginCallbackfinish);
				}
		}
		
	}
	
	/// <summary>
	/// Posts the finished level, numero, with the signed-in player's name and the category's name.
	/// </summary>
	public void partager() {
				string titre = GameObject.Find("Global").GetComponent<Global>().ReadValue("share_share_titrefinish");
				
				// The category key saved under "menu_cat" selects the localized category name in
				// the message.
				string menu_cat = PlayerPrefs.GetString("menu_cat");
				
				string nomcategorie = GameObject.Find("Global").GetComponent<Global>().ReadValue("categorie_" + menu_cat);
				string texte = Pre_intro.fbname + " " + GameObject.Find("Global").GetComponent<Global>().ReadValue("share_share_textefinish") + " " + numero + " " + GameObject.Find("Global").GetComponent<Global>().ReadValue("share_share_textefinish2") + " " + nomcategorie;
				
				FB.Feed(
					"",
					"https://play.google.com/store/apps/details?id=com.Cymelix.V3ck&hl=fr",
					titre,
					"V3CK",
					texte,
					"http://www.gamestudio.example/veck/images/icone.png",
					"",
					"",
					"",
					"",
					null,
					Pre_intro.ShareFinishCallback);
	}
	
	void OnMouseExit() {
		
		valid = "pasok";
	}
	
}
