using UnityEngine;

/// <summary>
/// Callbacks of the social sign-in, invite and share: keeps the signed-in player's name and unlocks
/// the "invite" and "partage" categories once their request or post has gone.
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
	}

	public static void LoginCallbackfinish(FBResult result)
	{
		retenir_nom(result);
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
