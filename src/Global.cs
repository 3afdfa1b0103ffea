/*
 * Picks a language code from the system language, or "en" if none matches, and returns localised
 * strings by key. The strings come from the JSON resource named string_ plus that code, which is
 * parsed on the first ReadValue call.
 */
using UnityEngine;

public class Global : MonoBehaviour
{
	public static string currentLanguage;
	
	SimpleJSON.JSONNode _json;
	object _jsonFile;

	public float start_timer;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(GameObject.Find("Global"));

	}
	
	void Update () {
		
	}
	
	
	void Awake()
	{
		CheckLanguage();
		
		// CheckLanguage leaves the field unset for unlisted languages.
		if (currentLanguage == null)
		{
			currentLanguage = "en";
		}
	}
	
	static void CheckLanguage()
	{
		switch (Application.systemLanguage)
		{
		case SystemLanguage.French:
			currentLanguage = "fr";
			break;
		case SystemLanguage.English:
			currentLanguage = "en";
			break;
		case SystemLanguage.Spanish:
			currentLanguage = "esp";
			break;
		case SystemLanguage.Portuguese:
			currentLanguage = "por";
			break;
		}
	}
	
	public string ReadValue(string key)
	{
		if (_json == null)
			GetJsonFile();
		
		// Returns "UNKNOW" when the resource did not parse or the key is missing.
		if (_json == null || _json [key] == null)
			return "UNKNOW";
		
		return _json [key].Value;
	}
	
	void GetJsonFile()
	{
		string fileName = string.Format("string_{0}", currentLanguage);
		_jsonFile = Resources.Load(fileName, typeof(object));
		
		_json = SimpleJSON.JSON.Parse(_jsonFile.ToString());
	}
}
