/*
 * Builds the first menu screen once in Start: it picks a background and a matching "oxo" sprite
 * from a colour saved in PlayerPrefs, parents both under the scene object named Background, and
 * scales Background so the art fits the camera width. It then picks French or English from the
 * system language and places the localized button labels and play texts. Each piece follows the
 * same pattern: instantiate a prefab, find the copy by its clone name, reparent it, set its local
 * position and rename it. The computed scale and language are kept in static fields that other
 * scripts can read.
 */
using UnityEngine;

public class Menu1 : MonoBehaviour
{
	/// <summary>
	/// Colour read from the PlayerPrefs key "oxo"; only the exact strings Jaune, Rouge, Bleu and
	/// Vert match a layout branch.
	/// </summary>
	private string oxo;
	/// <summary>
	/// Background prefabs; each saved colour is shown over a different background colour, for
	/// example Jaune uses the red one.
	/// </summary>
	public Transform fond_rouge;
	public Transform fond_jaune;
	public Transform fond_bleu;
	public Transform fond_vert;
	/// <summary>
	/// Background instance made in Start; its RectTransform width is the basis of the scale
	/// computation, so the prefab needs a RectTransform.
	/// </summary>
	private GameObject fond;
	public Transform oxo_rouge;
	public Transform oxo_jaune;
	public Transform oxo_bleu;
	public Transform oxo_vert;
	private GameObject GOoxo;
	/// <summary>
	/// Static, so it outlives this component and scene reloads; on a later load with an unmatched
	/// system language the previous value is kept.
	/// </summary>
	public static string currentLanguage;
	public Transform instruction_en;
	public Transform store_en;
	public Transform noter_fr;
	public Transform noter_en;
	public Transform credit_fr;
	public Transform credit_en;
	public Transform jouer1_fr;
	public Transform jouer1_en;
	public Transform jouer2_fr;
	public Transform jouer2_en;
	/// <summary>
	/// Scratch reference reused for each label placed in Start.
	/// </summary>
	private GameObject texte;
	/// <summary>
	/// Factor applied to Background, kept static for other code to read.
	/// </summary>
	public static float scale;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("oxo"))
			oxo = PlayerPrefs.GetString ("oxo");
		else {
			// The default is written back so the key exists on later runs.
			oxo = "Jaune";
			PlayerPrefs.SetString ("oxo", "Jaune");
		}
		// Mapping is Jaune→red background, Rouge→green, Bleu→yellow, Vert→blue, each with the oxo
		// of the saved colour.
		if (oxo == "Jaune"){
			Instantiate (fond_rouge, new Vector3 (0f, 15f, 0f), Quaternion.identity);
			// Unity names an instantiated copy after its prefab plus "(Clone)", so this lookup
			// only works if the prefab has exactly that name.
			fond = GameObject.Find ("Rouge_menu1(Clone)");
			// SetParent keeps the world position here, so only z is then forced in local space.
			fond.transform.SetParent (GameObject.Find ("Background").transform);
			var tempPos = fond.transform.localPosition;
			tempPos.z = 0f;
			fond.transform.localPosition = tempPos;
			// Dropping the "(Clone)" suffix lets other code find the object by its plain name.
			fond.name = "Rouge_menu1";
			
			Instantiate (oxo_jaune, new Vector3 (0f, -15f, 0f), Quaternion.identity);
			GOoxo = GameObject.Find ("Jaune_oxo_menu1(Clone)");
			GOoxo.transform.SetParent (GameObject.Find ("Background").transform);
			tempPos = GOoxo.transform.localPosition;
			// Puts the oxo on its own depth plane, one unit toward negative z from the background
			// at 0.
			tempPos.z = -1f;
			GOoxo.transform.localPosition = tempPos;
			GOoxo.name = "Jaune_oxo_menu1";
		}
		if (oxo == "Rouge"){
			Instantiate (fond_vert, new Vector3 (0f, 15f, 0f), Quaternion.identity);
			fond = GameObject.Find ("Vert_menu1(Clone)");
			fond.transform.SetParent (GameObject.Find ("Background").transform);
			var tempPos = fond.transform.localPosition;
			tempPos.z = 0f;
			fond.transform.localPosition = tempPos;
			fond.name = "Vert_menu1";
			
			Instantiate (oxo_rouge, new Vector3 (0f, -15f, 0f), Quaternion.identity);
			GOoxo = GameObject.Find ("Rouge_oxo_menu1(Clone)");
			GOoxo.transform.SetParent (GameObject.Find ("Background").transform);
			tempPos = GOoxo.transform.localPosition;
			tempPos.z = -1f;
			GOoxo.transform.localPosition = tempPos;
			GOoxo.name = "Rouge_oxo_menu1";
		}
		if (oxo == "Bleu"){
			Instantiate (fond_jaune, new Vector3 (0f, 15f, 0f), Quaternion.identity);
			fond = GameObject.Find ("Jaune_menu1(Clone)");
			fond.transform.SetParent (GameObject.Find ("Background").transform);
			var tempPos = fond.transform.localPosition;
			tempPos.z = 0f;
			fond.transform.localPosition = tempPos;
			fond.name = "Jaune_menu1";
			
			Instantiate (oxo_bleu, new Vector3 (0f, -15f, 0f), Quaternion.identity);
			GOoxo = GameObject.Find ("Bleu_oxo_menu1(Clone)");
			GOoxo.transform.SetParent (GameObject.Find ("Background").transform);
			tempPos = GOoxo.transform.localPosition;
			tempPos.z = -1f;
			GOoxo.transform.localPosition = tempPos;
			GOoxo.name = "Bleu_oxo_menu1";
		}
		if (oxo == "Vert"){
			Instantiate (fond_bleu, new Vector3 (0f, 15f, 0f), Quaternion.identity);
			fond = GameObject.Find ("Bleu_menu1(Clone)");
			fond.transform.SetParent (GameObject.Find ("Background").transform);
			var tempPos = fond.transform.localPosition;
			tempPos.z = 0f;
			fond.transform.localPosition = tempPos;
			fond.name = "Bleu_menu1";
			
			Instantiate (oxo_vert, new Vector3 (0f, -15f, 0f), Quaternion.identity);
			GOoxo = GameObject.Find ("Vert_oxo_menu1(Clone)");
			GOoxo.transform.SetParent (GameObject.Find ("Background").transform);
			tempPos = GOoxo.transform.localPosition;
			tempPos.z = -1f;
			GOoxo.transform.localPosition = tempPos;
			GOoxo.name = "Vert_oxo_menu1";
		}
		// With orthographicSize 5 on a 1920x1080 screen, height is 10 and width is 10*1920/1080 ≈
		// 17.78 world units.
		float worldHeight = Camera.main.orthographicSize * 2f;
		float worldWidth = worldHeight * Screen.width / Screen.height;
		RectTransform fondRect = fond.GetComponent<RectTransform> ();
		RectTransform backgroundRect = GameObject.Find ("Background").GetComponent<RectTransform> ();
		// Divides by four fifths of the background width, so the central 80% of the art spans the
		// screen width; a 20-unit-wide rect gives 17.78/16 ≈ 1.11 on x and y.
		backgroundRect.localScale = new Vector3 (worldWidth / (fondRect.rect.width - fondRect.rect.width / 5f), worldWidth / (fondRect.rect.width - fondRect.rect.width / 5f), 1f);
		scale = worldWidth / (fondRect.rect.width - fondRect.rect.width / 5f);
		// Resets the oxo's local scale after reparenting so it takes only Background's new scale.
		GOoxo.transform.localScale = new Vector3 (1f, 1f, 1f);

		// Only French and English are recognised; any other system language leaves currentLanguage
		// as it was.
		switch (Application.systemLanguage)
		{
		case SystemLanguage.French:
			currentLanguage = "fr";
			break;
		case SystemLanguage.English:
			currentLanguage = "en";
			break;
		}
		// Null only on a first load where the system language was neither French nor English.
		if (currentLanguage == null)
			currentLanguage = "en";
		
		// Instructions and store buttons use the same prefabs in both branches; only the rate,
		// credits and play texts differ by language.
		if (currentLanguage == "fr")
		{
			Instantiate (instruction_en, new Vector3 (0f, -0.15f, -3f), Quaternion.identity);
			texte = GameObject.Find ("Bouton_instructions_en_menu1(Clone)");
			// Path lookup needs a child named Bouton_menu1 directly under Background, or Find
			// returns null.
			texte.transform.SetParent (GameObject.Find ("Background/Bouton_menu1").transform);
			var tempPos = texte.transform.localPosition;
			tempPos.x = 0f;
			tempPos.y = -0.15f;
			tempPos.z = -3f;
			// The local position set here replaces the world position given to Instantiate, so
			// these local values decide placement.
			texte.transform.localPosition = tempPos;
			texte.name = "Bouton_instructions_en_menu1";

			// Same pattern under the second button, centred at y 0 and z -3 like the other labels.
			Instantiate (store_en, new Vector3 (0f, 0f, -3f), Quaternion.identity);
			texte = GameObject.Find ("Bouton_store_en_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background/Bouton_menu2").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = 0f;
			tempPos.y = 0f;
			tempPos.z = -3f;
			texte.transform.localPosition = tempPos;
			texte.name = "Bouton_store_en_menu1";
			
			Instantiate (noter_fr, new Vector3 (0f, -0.12f, -3f), Quaternion.identity);
			texte = GameObject.Find ("Bouton_noter_fr_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background/Bouton_menu3").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = 0f;
			tempPos.y = -0.12f;
			tempPos.z = -3f;
			texte.transform.localPosition = tempPos;
			texte.name = "Bouton_noter_fr_menu1";
			
			Instantiate (credit_fr, new Vector3 (0f, -0.12f, -3f), Quaternion.identity);
			texte = GameObject.Find ("Bouton_credits_fr_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background/Bouton_menu4").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = 0f;
			tempPos.y = -0.12f;
			tempPos.z = -3f;
			texte.transform.localPosition = tempPos;
			texte.name = "Bouton_credits_fr_menu1";

			// Play texts are parented straight to Background at z -1, the same depth plane as the
			// oxo.
			Instantiate (jouer1_fr, new Vector3 (-2.41f, -1.25f, -1f), Quaternion.identity);
			texte = GameObject.Find ("Texte_jouer1_fr_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = -2.41f;
			tempPos.y = -1.25f;
			tempPos.z = -1f;
			texte.transform.localPosition = tempPos;
			texte.name = "Texte_jouer1_fr_menu1";

			Instantiate (jouer2_fr, new Vector3 (2.96f, -0.15f, -1f), Quaternion.identity);
			texte = GameObject.Find ("Texte_jouer2_fr_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = 2.96f;
			tempPos.y = -0.15f;
			tempPos.z = -1f;
			texte.transform.localPosition = tempPos;
			texte.name = "Texte_jouer2_fr_menu1";
		}
		else
		{
			// Reached for every language code other than "fr", including the "en" default.
			Instantiate (instruction_en, new Vector3 (0f, -0.15f, -3f), Quaternion.identity);
			texte = GameObject.Find ("Bouton_instructions_en_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background/Bouton_menu1").transform);
			var tempPos = texte.transform.localPosition;
			tempPos.x = 0f;
			tempPos.y = -0.15f;
			tempPos.z = -3f;
			texte.transform.localPosition = tempPos;
			texte.name = "Bouton_instructions_en_menu1";
			
			Instantiate (store_en, new Vector3 (0f, 0f, -3f), Quaternion.identity);
			texte = GameObject.Find ("Bouton_store_en_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background/Bouton_menu2").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = 0f;
			tempPos.y = 0f;
			tempPos.z = -3f;
			texte.transform.localPosition = tempPos;
			texte.name = "Bouton_store_en_menu1";
			
			Instantiate (noter_en, new Vector3 (0f, -0.12f, -3f), Quaternion.identity);
			texte = GameObject.Find ("Bouton_noter_en_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background/Bouton_menu3").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = 0f;
			tempPos.y = -0.12f;
			tempPos.z = -3f;
			texte.transform.localPosition = tempPos;
			texte.name = "Bouton_noter_en_menu1";
			
			Instantiate (credit_en, new Vector3 (0f, -0.12f, -3f), Quaternion.identity);
			texte = GameObject.Find ("Bouton_credits_en_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background/Bouton_menu4").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = 0f;
			tempPos.y = -0.12f;
			tempPos.z = -3f;
			texte.transform.localPosition = tempPos;
			texte.name = "Bouton_credits_en_menu1";

			// English play texts take the same local positions as the French ones, so switching
			// language does not move them.
			Instantiate (jouer1_en, new Vector3 (-2.41f, -1.25f, -1f), Quaternion.identity);
			texte = GameObject.Find ("Texte_jouer1_en_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = -2.41f;
			tempPos.y = -1.25f;
			tempPos.z = -1f;
			texte.transform.localPosition = tempPos;
			texte.name = "Texte_jouer1_en_menu1";
			
			Instantiate (jouer2_en, new Vector3 (2.96f, -0.15f, -1f), Quaternion.identity);
			texte = GameObject.Find ("Texte_jouer2_en_menu1(Clone)");
			texte.transform.SetParent (GameObject.Find ("Background").transform);
			tempPos = texte.transform.localPosition;
			tempPos.x = 2.96f;
			tempPos.y = -0.15f;
			tempPos.z = -1f;
			texte.transform.localPosition = tempPos;
			texte.name = "Texte_jouer2_en_menu1";
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
