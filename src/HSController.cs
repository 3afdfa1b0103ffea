using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System;

public class HSController : MonoBehaviour
{
	private string secretKey = "YOUR_SECRET_KEY"; // Edit this value and make sure it's the same as the one stored on the server
	public string addScoreURL = "http://scores.example/bdd/addscore.php?"; //be sure to add a ? to your url
	public string highscoreURL = "http://scores.example/bdd/display.php?";

	// Use this for initialization
	void Start()
	{
		
	}

	// Send the new high score and player's name to the server
	public IEnumerator PostScores(string name, int score)
	{
		// A zero score is never posted.
		if (score!=0)
		{
			// The server must hash the same concatenation in the same order: name, score as
			// decimal text, then the key; e.g. "bob" and 12 hash "bob12" plus the key.
			string hash = Md5Sum(name + score + secretKey);
			
			string post_url = addScoreURL + "name=" + WWW.EscapeURL(name) + "&score=" + score + "&hash=" + hash;
			
			// Post the URL to the site and create a download object to get the result.
			WWW hs_post = new WWW(post_url);
			yield return hs_post; // Wait until the download is done
			
			if (hs_post.error != null)
			{
				Debug.Log("There was an error posting the high score: " + hs_post.error);
			}
		}
    }

	// Get scores from the server and store them in the player preferences.
	// Notice this is using a IEnumerator function, your code can decide when to yeild.
	public IEnumerator GetScores(string cat)
	{
		string get_url = highscoreURL + "cat=" + WWW.EscapeURL(cat); //envoie la categorie pour la requete
		WWW hs_get = new WWW(get_url);
		yield return hs_get;

		if (hs_get.error != null)
		{
			Debug.Log("There was an error getting the high score: " + hs_get.error);
		}
		else
		{
			//lit chaque ligne du résultat
			string[] lignes = hs_get.text.Split('\n');
			foreach(string l in lignes) {
				//pour chaque ligne, si pas vide, elle contient le pseudo, le score et le rang séparé par des espaces
				if (l.Trim() != string.Empty) {
					// Each non-empty line needs at least three space-separated fields, or data[2]
					// throws; the first field prefixes both keys.
					string[] data = l.Split(' ');
					//ajoute la data dans les preference, la moyenne
					PlayerPrefs.SetString(data[0]+"_moyenne",data[1]);
					PlayerPrefs.SetString(data[0]+"_record",data[2]);

				}
			}
			// Written only on success; DateTime.FromBinary(long.Parse(...)) reads it back.
			string date = DateTime.Now.ToBinary().ToString ();
			PlayerPrefs.SetString(cat+"_datedl",date);
			
		}
	}
	
	
	public string Md5Sum(string strToEncrypt)
	{
		UTF8Encoding ue = new UTF8Encoding();
		byte[] bytes = ue.GetBytes(strToEncrypt);

		// hash bytes
		MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
		byte[] hashBytes = md5.ComputeHash(bytes);

		// Convert the hashed bytes back to a string (base 16)
		string hashString = "";

		for (int i = 0; i < hashBytes.Length; i++)
		{
			// Lowercase hex with each byte padded to two digits (0x0a gives "0a"), so 16 bytes
			// always give 32 characters and the final PadLeft changes nothing.
			hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
		}

		return hashString.PadLeft(32, '0');
	}
}
