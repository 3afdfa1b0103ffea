// Stand-in for the social SDK (Facebook): a sign-in as this machine's user, and posts and app requests that are
// printed instead of sent; each answers its callback as the service would, with an id.
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Facebook
{
	public delegate void FacebookDelegate(FBResult result);
}

public class FBResult
{
	public string Text;
	public string Error;
	public FBResult(string text, string error = null) { Text = text; Error = error; }
}

public static class FB
{
	static int posts;

	public static bool IsLoggedIn { get; private set; }

	[DllImport("libc")]
	static extern uint getuid();

	/// <summary>Signs in the machine's user and answers with that user's id and name.</summary>
	public static void Login(string scope, Facebook.FacebookDelegate callback)
	{
		IsLoggedIn = true;
		string name = Environment.UserName;
		Engine.Print("social: signed in as " + name + " (" + scope + ")");
		callback?.Invoke(new FBResult("{\"id\":\"" + getuid() + "\",\"name\":\"" + name + "\"}"));
	}

	/// <summary>Prints the post and answers with a post id.</summary>
	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "",
		string picture = "", string source = "", string actionName = "", string actionLink = "", string reference = "",
		object properties = null, Facebook.FacebookDelegate callback = null)
	{
		Engine.Print("social: post \"" + linkName + "\": " + linkDescription + " [" + link + "]");
		callback?.Invoke(new FBResult("{\"id\":\"" + getuid() + "_" + ++posts + "\"}"));
	}

	/// <summary>Prints the request and answers with a request id.</summary>
	public static void AppRequest(string message, string[] to, object filters, string[] excludeIds, int? maxRecipients,
		string data, string title, Facebook.FacebookDelegate callback)
	{
		Engine.Print("social: app request \"" + message + "\"");
		callback?.Invoke(new FBResult("{\"request\":\"" + DateTime.Now.Ticks + "\"}"));
	}
}
