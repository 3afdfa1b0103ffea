using UnityEngine;

/// <summary>
/// Callbacks of the social sign-in, invite and share: keeps the signed-in player's name, goes on to
/// the invite's request or the finished level's post after their sign-in, and unlocks the "invite"
/// and "partage" categories once their request or post has gone.
/// </summary>
public class Pre_intro : MonoBehaviour {

	/// <summary>
	/// Name of the signed-in player, put in the message of a shared level.
	/// </summary>
	public static string fbname;

	public static void LoginCallback(FBResult result)
	{
		retenir_nom(result);
	}

	public static void LoginInviteCallback(FBResult result)
	{
		retenir_nom(result);
		//connecte, on envoie l'invitation comme la tuile
		if (result.Error == null)
		{
			FB.AppRequest("V3CK is fun! Try it!", null, null, null, null, string.Empty, string.Empty, InviteCallback);
		}
	}

	public static void LoginCallbackfinish(FBResult result)
	{
		retenir_nom(result);
		//connecte, la boite de partage du niveau poste
		if (result.Error == null)
		{
			GameObject.Find("Fb_off(Clone)").GetComponent<share_finish>().partager();
		}
	}

	static void retenir_nom(FBResult result)
	{
		//la reponse du login donne le nom du joueur
		if (result.Error == null)
		{
			fbname = SimpleJSON.JSON.Parse(result.Text)["name"].Value;
		}
	}

	public static void InviteCallback(FBResult result)
	{
		//l'invitation est partie, on debloque la categorie
		if (result.Error == null)
		{
			PlayerPrefs.SetInt("invite", 1);
		}
	}

	public static void ShareCallback(FBResult result)
	{
		//le partage est fait, on debloque la categorie
		if (result.Error == null)
		{
			PlayerPrefs.SetInt("partage", 1);
		}
	}

	public static void ShareFinishCallback(FBResult result)
	{
		if (result.Error == null)
		{
			Debug.Log("level shared: " + result.Text);
		}
		else
		{
			Debug.Log("level not shared: " + result.Error);
		}
	}
}
