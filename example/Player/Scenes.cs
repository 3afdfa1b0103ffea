/*
 * Builds, for each scene the game loads, the objects its scripts look up, plus the objects kept
 * across scenes. Boot starts the score server and registers each scene name with the builder that
 * fills it. It then registers the prefabs loaded by path, makes the Global, Audio and Audio2
 * objects, and loads Menu1. Each builder makes a camera and a Background, then creates objects
 * through Obj, Prefab and Resource and the chaining helpers Add, Texte and At. It fills the
 * scripts' inspector fields with the transforms they need. Level scenes come from the Categories
 * and Counts tables, one scene per category and number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Scores;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the scenes held: the objects kept across scenes, and a builder per scene that makes the
/// objects, components, prefabs and inspector values its scripts look up.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Categories and Counts are parallel: Counts[i] is the number of levels of Categories[i].
	/// Together they give 3 + 2 + 44 + 2 + 2 = 53 level scenes.
	/// </summary>
	static readonly string[] Categories = { "facile", "noel", "pack1", "invite", "partage" };
	/// <summary>
	/// The same two arrays are handed to the Menu1_5 script, whose Start fills its static
	/// category-to-count table from them.
	/// </summary>
	static readonly int[] Counts = { 3, 2, 44, 2, 2 };
	/// <summary>The children of a level's Couleur, in order.</summary>
	static readonly string[] Colours = { "Orange", "Bleu", "Vert" };
	/// <summary>
	/// The mascot colours are the keys of every per-colour dictionary built below. Their order also
	/// decides the order in which those prefabs are made.
	/// </summary>
	static readonly string[] Oxo = { "Jaune", "Rouge", "Bleu", "Vert" };
	/// <summary>HSController's secretKey, which the score server must share.</summary>
	const string Secret = "YOUR_SECRET_KEY";

	/// <summary>Starts the score server, makes the objects kept across scenes, runs a frame and opens Menu1.</summary>
	public static ScoreServer Boot(string prefsFile, string scoresFile)
	{
		Engine.Reset();
		// Prefs are opened from the given file before any object exists, so scripts starting later
		// can read saved values.
		Engine.OpenPrefs(prefsFile);
		// The score server is started before Global is made, because HSController's two URLs are
		// built from its Address.
		var server = new ScoreServer(scoresFile, Secret);
		Engine.Print("score server: " + server.Address);
		// Each name is what Application.LoadLevel is called with; the builder runs when that scene
		// is loaded.
		Engine.RegisterScene("Menu1", Menu1);
		Engine.RegisterScene("Menu1.5", Menu1_5);
		Engine.RegisterScene("Menu2", Menu2);
		Engine.RegisterScene("Instructions", Instructions);
		Engine.RegisterScene("Credits", Credits);
		Engine.RegisterScene("Store", Store);
		for (int c = 0; c < Categories.Length; c++)
			for (int n = 1; n <= Counts[c]; n++)
			{
				// Copies are taken inside the loop because a for loop variable is shared across
				// iterations. A lambda capturing c directly would read Categories.Length when it
				// ran and index past the array. With the copies, category pack1 and number 44
				// register as pack1Niveau44.
				string category = Categories[c];
				int number = n;
				Engine.RegisterScene(category + "Niveau" + number, () => Level(category, number));
			}
		// Registered under its path, so a lookup by temps finds this prefab with its Text_temps
		// child.
		Resource("temps", new Animation(), new CanvasGroup()).Add("Text_temps", new Text());
		var final = Resource("temps_final", new Animation(), new CanvasGroup());
		// Add returns its parent, so the three texts become siblings under temps_final rather than
		// a nested chain.
		final.Add("Text_temps_final", new Text()).Add("Text_temps_moyenne", new Text()).Add("Text_temps_record", new Text());
		Resource("trophee", new BoxCollider2D()).Add("trophee_1", new SpriteRenderer(), new Animation());
		Resource("tropheerecord", new BoxCollider2D()).Add("trophee_2", new SpriteRenderer(), new Animation());
		Resource("tropheemenu15", new SpriteRenderer());
		Resource("tropheerecordmenu15", new SpriteRenderer());

		// Global has no parent and stays at the root. The scripts' URLs are the server Address
		// followed by the path and a trailing question mark.
		Obj("Global", null, new Global(), new HSController { addScoreURL = server.Address + "bdd/addscore.php?", highscoreURL = server.Address + "bdd/display.php?" }, new MainStore(), new ads());
		// The same musique clip is both the AudioSource's starting clip and sound1.
		AudioClip musique = Clip("musique1", 95f);
		Obj("Audio", null, new AudioSource { clip = musique }, new sound { sound1 = musique, sound2 = Clip("musique2", 120f), sound3 = Clip("musique3", 80f) });
		Obj("Audio2", null, new AudioSource(), new sound2
		{
			soundbouton = Clip("bouton"), soundcouleur = Clip("couleur"), soundfermeoxo = Clip("ferme_oxo"),
			soundclicjaune = Clip("clic_jaune"), soundclicrouge = Clip("clic_rouge"), soundclicbleu = Clip("clic_bleu"), soundclicvert = Clip("clic_vert"),
			soundappjaune = Clip("app_jaune"), soundapprouge = Clip("app_rouge"), soundappbleu = Clip("app_bleu"), soundappvert = Clip("app_vert"),
			soundfinjaune = Clip("fin_jaune"), soundfinrouge = Clip("fin_rouge"), soundfinbleu = Clip("fin_bleu"), soundfinvert = Clip("fin_vert"),
		});
		// The objects above get a frame before Menu1 is loaded. The two frames after the load let
		// Menu1's objects run before Boot returns and commands are read.
		Engine.Frame();
		Application.LoadLevel("Menu1");
		Engine.Frame();
		Engine.Frame();
		return server;
	}

	// One object with its components, under a parent; a prefab asset; a child added to an object.
	static GameObject Obj(string name, GameObject parent, params Component[] components)
	{
		// Components are added in the order given.
		var go = new GameObject(name);
		foreach (Component c in components) Engine.Add(go, c);
		// A root object keeps its default transform. A child is reset to sit on its parent at
		// local position zero and scale one, and At can place it afterwards.
		if (parent == null) return go;
		go.transform.SetParent(parent.transform);
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		return go;
	}

	/// <summary>
	/// The object is built like any other, and the result of Engine.Asset on it is returned.
	/// </summary>
	static GameObject Prefab(string name, params Component[] components) => Engine.Asset(Obj(name, null, components));

	static GameObject Resource(string path, params Component[] components)
	{
		// The prefab object itself is registered, so the returned object and the one found by path
		// are the same.
		GameObject prefab = Obj(path, null, components);
		Engine.RegisterResource(path, prefab);
		return prefab;
	}

	/// <summary>Adds a child and returns the parent, so siblings chain.</summary>
	static GameObject Add(this GameObject parent, string name, params Component[] components)
	{
		// Returning the parent lets calls chain so that each Add hangs a new sibling under the
		// same object.
		Obj(name, parent, components);
		return parent;
	}

	/// <summary>A text under a holder object, the way the screens nest their texts.</summary>
	static GameObject Texte(this GameObject parent, string holder, string name)
	{
		// Two levels are made: Texte(holder Object_text, name Text) gives parent, then
		// Object_text, then Text, and only the innermost object carries the Text.
		Obj(name, Obj(holder, parent), new Text());
		return parent;
	}

	static GameObject At(this GameObject go, float x, float y, float z = 0f)
	{
		// z defaults to 0. Returning the object lets placement chain with Add.
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Sound effects get a length of 0.5 unless one is given; the three music clips pass their own.
	/// </summary>
	static AudioClip Clip(string name, float length = 0.5f) => new AudioClip(name, length);

	/// <summary>
	/// The camera sits at z of -10.
	/// </summary>
	static void Camera() => Obj("Main Camera", null, new Camera()).At(0f, 0f, -10f);

	static GameObject Background() => Obj("Background", null, new RectTransform { sizeDelta = new Vector2(10f, 18f) });

	/// <summary>
	/// The back button sits at the Background's top left, and the script passed in decides where it
	/// leads.
	/// </summary>
	static void Back(GameObject background, MonoBehaviour retour) => Obj("Retour", background, new SpriteRenderer(), new BoxCollider2D(), retour).At(-4f, 8f);

	/// <summary>A speech bubble per mascot colour, with its "Bulle" text and the script that closes it.</summary>
	static Dictionary<string, Transform> Bubbles(Func<string, string> name, Func<MonoBehaviour> closer) =>
		Oxo.ToDictionary(c => c, c => Prefab(name(c), new SpriteRenderer(), new BoxCollider2D(), new Animation(), closer()).Add("Bulle", new Text()).transform);

	/// <summary>
	/// Each call makes a new mascot prefab, but every mascot built from one dictionary shares the
	/// same four bubbles.
	/// </summary>
	static Transform Mascot(string name, Dictionary<string, Transform> bubbles) =>
		Prefab(name, new SpriteRenderer(), new BoxCollider2D(), new bulle_oxo { bulle_jaune = bubbles["Jaune"], bulle_rouge = bubbles["Rouge"], bulle_bleu = bubbles["Bleu"], bulle_vert = bubbles["Vert"] }).transform;

	/// <summary>
	/// "vierge" comes first, so index 0 is that title and category i has its title at index i + 1.
	/// The result has six entries.
	/// </summary>
	static Transform[] Titles() => new[] { "vierge" }.Concat(Categories)
		.Select(c => Prefab("Titre_" + c + "_menu2", new SpriteRenderer(), new BoxCollider2D { size = new Vector2(10f, 2f) }, new Animation()).transform).ToArray();

	static void Menu1()
	{
		Camera();
		GameObject bg = Background();
		// One full-screen backdrop per mascot colour, sized like the Background.
		var fonds = Oxo.ToDictionary(c => c, c => Prefab(c + "_menu1", new RectTransform { sizeDelta = new Vector2(10f, 18f) }, new SpriteRenderer(), new Animator()).transform);
		// Each mascot swaps to the next colour: Jaune, Rouge, Vert, Bleu, then Jaune again.
		var suivante = new Dictionary<string, string> { ["Jaune"] = "rouge", ["Rouge"] = "vert", ["Vert"] = "bleu", ["Bleu"] = "jaune" };
		// couleur is the lowercase name of the next colour from suivante; for example, the Jaune
		// mascot gets rouge.
		var oxos = Oxo.ToDictionary(c => c, c => Prefab(c + "_oxo_menu1", new SpriteRenderer(), new BoxCollider2D { size = new Vector2(3f, 3f) }, new Animator(), new change_oxo { couleur = suivante[c] }).transform);
		// The wiring waits until both dictionaries are complete, because each change_oxo points at
		// all four backdrops and all four mascots, including its own.
		foreach (change_oxo c in oxos.Values.Select(o => o.GetComponent<change_oxo>()))
		{
			c.fond_jaune = fonds["Jaune"]; c.fond_rouge = fonds["Rouge"]; c.fond_bleu = fonds["Bleu"]; c.fond_vert = fonds["Vert"];
			c.oxo_jaune = oxos["Jaune"]; c.oxo_rouge = oxos["Rouge"]; c.oxo_bleu = oxos["Bleu"]; c.oxo_vert = oxos["Vert"];
		}
		Transform Label(string name) => Prefab(name, new SpriteRenderer()).transform;
		// The Menu1 script sits on a root object, not under Background.
		Obj("Menu1", null, new Menu1
		{
			fond_jaune = fonds["Jaune"], fond_rouge = fonds["Rouge"], fond_bleu = fonds["Bleu"], fond_vert = fonds["Vert"],
			oxo_jaune = oxos["Jaune"], oxo_rouge = oxos["Rouge"], oxo_bleu = oxos["Bleu"], oxo_vert = oxos["Vert"],
			instruction_en = Label("Bouton_instructions_en_menu1"), store_en = Label("Bouton_store_en_menu1"),
			noter_fr = Label("Bouton_noter_fr_menu1"), noter_en = Label("Bouton_noter_en_menu1"),
			credit_fr = Label("Bouton_credits_fr_menu1"), credit_en = Label("Bouton_credits_en_menu1"),
			jouer1_fr = Label("Texte_jouer1_fr_menu1"), jouer1_en = Label("Texte_jouer1_en_menu1"),
			jouer2_fr = Label("Texte_jouer2_fr_menu1"), jouer2_en = Label("Texte_jouer2_en_menu1"),
		});
		// The four menu buttons form a 2 by 2 grid below the centre, at y of -4 and -6.
		Obj("Bouton_menu1", bg, new SpriteRenderer(), new BoxCollider2D(), new Animation(), new instruction()).At(-2f, -4f);
		Obj("Bouton_menu2", bg, new SpriteRenderer(), new BoxCollider2D(), new Animation(), new open_store()).At(2f, -4f);
		Obj("Bouton_menu3", bg, new SpriteRenderer(), new BoxCollider2D(), new Animation(), new note_bouton()).At(-2f, -6f);
		Obj("Bouton_menu4", bg, new SpriteRenderer(), new BoxCollider2D(), new Animation(), new credits()).At(2f, -6f);
		Obj("son_on", bg, new SpriteRenderer(), new BoxCollider2D(), new audio()).At(4f, 8f);
		// son_on and son_off share one spot. son_off starts with its renderer and collider
		// disabled, so at first only son_on shows and takes taps.
		Obj("son_off", bg, new SpriteRenderer { enabled = false }, new BoxCollider2D { enabled = false }, new audio()).At(4f, 8f);
		Obj("Bouton_jouer_menu1", bg, new SpriteRenderer(), new BoxCollider2D(), new retour_menu1_5()).At(0f, -1f);
	}

	static void Instructions()
	{
		Camera();
		GameObject bg = Background();
		// Index by index, each finger's AnimationEvents sends its methods in time order.
		// diminuer_figure goes at 0.5, then Select_orange, Trace_orange and Stop_Trace_orange, and
		// Afficher_jouer at 3.5. The times array drives the loop, so methods needs at least as
		// many entries.
		var doigts = Oxo.ToDictionary(c => c, c => Prefab(c.ToLowerInvariant() + "_doigt_instructions", new SpriteRenderer(), new instructions_doigt(), new AnimationEvents
		{
			times = new[] { 0.5f, 1f, 1.5f, 3f, 3.5f },
			methods = new[] { "diminuer_figure", "Select_orange", "Trace_orange", "Stop_Trace_orange", "Afficher_jouer" },
		}).transform);
		Obj("instructions_fond", null, new instructions_fond
		{
			doigt_jaune = doigts["Jaune"], doigt_rouge = doigts["Rouge"], doigt_bleu = doigts["Bleu"], doigt_vert = doigts["Vert"],
			titre_fr = Prefab("Titre_fr_instructions", new SpriteRenderer()).transform, titre_en = Prefab("Titre_en_instructions", new SpriteRenderer()).transform,
		});
		// Three instruction texts sit under each of two holder objects, 1 to 3 and 4 to 6.
		Obj("Instruction1_object", bg, new RectTransform { sizeDelta = new Vector2(8f, 3f) }).Add("Instructions1", new Text()).Add("Instructions2", new Text()).Add("Instructions3", new Text());
		Obj("Instruction2_object", bg, new RectTransform { sizeDelta = new Vector2(8f, 3f) }).Add("Instructions4", new Text()).Add("Instructions5", new Text()).Add("Instructions6", new Text());
		Obj("Figure_instructions", bg, new SpriteRenderer(), new Animation());
		Obj("orange_instructions", bg, new SpriteRenderer(), new Animation());
		Obj("Ligne", bg, new LineRenderer());
		// The play button starts with its collider disabled, so it cannot be tapped until
		// something enables it.
		Obj("jouer_instructions", bg, new SpriteRenderer(), new BoxCollider2D { enabled = false }, new Animation(), new retour_menu1_5());
		Obj("jouer_instructions_text", bg, new Text(), new Animation());
		Back(bg, new retour_menu1());
	}

	static void Credits()
	{
		Camera();
		GameObject bg = Background();
		// Bubble prefabs are named from the colour, such as Jaune_bulle_credits, and each is
		// closed by a bulle_oxo_ferme.
		var bulles = Bubbles(c => c + "_bulle_credits", () => new bulle_oxo_ferme());
		Obj("credits_fond", null, new credits_fond
		{
			oxo_jaune = Mascot("Jaune_oxo_credits", bulles), oxo_rouge = Mascot("Rouge_oxo_credits", bulles),
			oxo_bleu = Mascot("Bleu_oxo_credits", bulles), oxo_vert = Mascot("Vert_oxo_credits", bulles),
		});
		foreach (string texte in new[] { "Metier1", "Metier2", "Musique", "Copyright" }) Obj(texte, bg, new Text());
		// Each link has an on and an off sprite child. The on sprite starts disabled, so the off
		// state shows first.
		Obj("Fb", bg, new BoxCollider2D(), new lienFB()).Add("Fb_on_credits", new SpriteRenderer { enabled = false }).Add("Fb_off_credits", new SpriteRenderer());
		Obj("Twitt", bg, new BoxCollider2D(), new lienTwitt()).Add("Twitt_on_credits", new SpriteRenderer { enabled = false }).Add("Twitt_off_credits", new SpriteRenderer());
		Obj("Google", bg, new BoxCollider2D(), new lienGoogle()).Add("Google_on_credits", new SpriteRenderer { enabled = false }).Add("Google_off_credits", new SpriteRenderer());
		Back(bg, new retour_menu1());
	}

	static void Store()
	{
		Camera();
		GameObject bg = Background();
		var bulles = Bubbles(c => c + "_bulle_credits", () => new bulle_oxo_ferme());
		// The purchase-done prefab is shared by store_fond and every offer's store_achat.
		Transform achat = Prefab("achat_effectue_store", new SpriteRenderer()).transform;
		Obj("store_fond", null, new store_fond
		{
			oxo_jaune = Mascot("Jaune_oxo_store", bulles), oxo_rouge = Mascot("Rouge_oxo_store", bulles),
			oxo_bleu = Mascot("Bleu_oxo_store", bulles), oxo_vert = Mascot("Vert_oxo_store", bulles), achat_effectue = achat,
		});
		for (int i = 1; i <= 6; i++) Obj("Store" + i, bg, new Text());
		// Each offer carries two price texts, the given name and that name plus D, such as
		// PrixStore3 and PrixStore3D.
		GameObject Offre(string name, string prix) => Obj(name, bg, new SpriteRenderer(), new BoxCollider2D(), new CanvasGroup(), new store_achat { achat_effectue = achat })
			.Add(prix, new Text()).Add(prix + "D", new Text());
		// The four offers form a 2 by 2 grid at x of ±2 and y of ±2.
		Offre("5_hints", "PrixStore3").At(-2f, 2f).Add("indices_5_store", new SpriteRenderer()).Add("fleche_store", new SpriteRenderer());
		Offre("10_hints", "PrixStore4").At(2f, 2f).Add("indices_10_store", new SpriteRenderer()).Add("fleche_store", new SpriteRenderer());
		Offre("lvl", "PrixStore2").At(-2f, -2f).Add("44_store", new SpriteRenderer()).Add("fleche_store", new SpriteRenderer());
		GameObject pack = Offre("pack", "PrixStorePack1").At(2f, -2f);
		// The pack's pictures hang under an extra child named GameObject rather than directly
		// under the offer.
		Obj("GameObject", pack).Add("44_store", new SpriteRenderer()).Add("fleche_store", new SpriteRenderer()).Add("indices_10_store", new SpriteRenderer());
		Back(bg, new retour_menu1());
	}

	static void Menu1_5()
	{
		Camera();
		GameObject bg = Background();
		Obj("Menu1_5", null, new Menu1_5 { categorie = Categories, nombre_level = Counts });
		GameObject panel = Obj("Panel", bg);
		// The categories stack downward 2.5 apart: i from 0 to 4 gives y of 5, 2.5, 0, -2.5 and
		// -5.
		for (int i = 0; i < Categories.Length; i++)
			Obj("Categorie_" + Categories[i], panel, new SpriteRenderer(), new BoxCollider2D { size = new Vector2(4f, 2f) }, new menu1_5_level { nom_cat = Categories[i] })
				.At(0f, 5f - 2.5f * i).Add("Titre", new Text(), new Animation());
		Obj("reset_menu1_5", bg, new SpriteRenderer(), new BoxCollider2D(), new raz_score()).At(4f, 0f).Add("Reset", new Text());
		// The yes and no confirmations start with their collider and text disabled, hidden until a
		// reset is asked for. All three objects carry raz_score.
		Obj("Object_text_confirm_oui", bg, new BoxCollider2D { enabled = false }, new raz_score()).At(2f, -8f).Add("Confirm_oui", new Text { enabled = false });
		Obj("Object_text_confirm_non", bg, new BoxCollider2D { enabled = false }, new raz_score()).At(4f, -8f).Add("Confirm_non", new Text { enabled = false });
		// The name function ignores the colour, so all four bubbles are named bulle_menu1_5; the
		// dictionary keys stay the four colours.
		var bulles = Bubbles(c => "bulle_menu1_5", () => new ferme_oxo());
		// With a time of 0, oxo is sent to action_oxo on its first Update after Start, since the
		// elapsed time is already at least 0.
		Obj("action_oxo", bg, new Animation(), new action_oxo
		{
			oxo_jaune = Mascot("Jaune_oxo_menu1", bulles), oxo_rouge = Mascot("Rouge_oxo_menu1", bulles),
			oxo_bleu = Mascot("Bleu_oxo_menu1", bulles), oxo_vert = Mascot("Vert_oxo_menu1", bulles),
		}, new AnimationEvents { times = new[] { 0f }, methods = new[] { "oxo" } });
		Back(bg, new retour_menu1());
	}

	static void Menu2()
	{
		Camera();
		GameObject bg = Background();
		Transform Case(string name) => Prefab(name, new RectTransform { sizeDelta = new Vector2(2f, 2f) }, new SpriteRenderer(), new BoxCollider2D(), new menu2_case())
			.Add("Titre", new Text(), new Animation()).transform;
		// case_fait and case_parfait follow the Categories order, while case_titre from Titles is
		// shifted one by the "vierge" entry.
		Obj("Scripts", null, new menu2
		{
			caseniveauvide = Case("Case_vide_menu2"), case_titre = Titles(),
			case_fait = Categories.Select(c => Case("Case_" + c + "_menu2")).ToArray(),
			case_parfait = Categories.Select(c => Case("Case_" + c + "_parfait_menu2")).ToArray(),
		});
		Obj("menu", bg, new RectTransform { sizeDelta = new Vector2(10f, 2f) }, new Animation()).Add("Titre", new Text());
		Obj("menu2", bg, new RectTransform { sizeDelta = new Vector2(10f, 1f) }).Add("Choisit_niveau", new Text());
		GameObject canvas = Obj("Canvas", bg, new RectTransform { sizeDelta = new Vector2(10f, 12f) });
		// The scroll area nests as Canvas, then ScrollView, then Panel, all of the same size.
		Obj("ScrollView", canvas, new RectTransform { sizeDelta = new Vector2(10f, 12f) }).Add("Panel", new RectTransform { sizeDelta = new Vector2(10f, 12f) });
		Obj("open_store_level", bg, new SpriteRenderer(), new BoxCollider2D(), new open_store_level()).At(4f, -8f);
		Back(bg, new retour_menu1_5());
	}

	/// <summary>
	/// A level: a triangle of three vertices joined by three edges, whose solution gives each edge a
	/// colour of Couleur, turned by the level's number so that next levels differ.
	/// </summary>
	static void Level(string category, int number)
	{
		Camera();
		GameObject bg = Background();
		Transform[] titres = Titles();
		// final starts as 20 null entries; the in-scene Ligne under Foreground gets its own array
		// of the same size.
		Transform ligne = Prefab("Ligne", new LineRenderer(), new ligne { final = new string[20] }).transform;
		Transform verrou = Prefab("verouiller", new SpriteRenderer()).transform;
		Transform parfait = Prefab("parfait", new SpriteRenderer(), new BoxCollider2D()).transform;
		var main = Oxo.ToDictionary(c => c, c => Prefab(c + "_main_level", new SpriteRenderer(), new BoxCollider2D { size = new Vector2(6f, 3f) })
			.Texte("Object_text", "Text").Add("no_hints_level", new SpriteRenderer()).transform);
		var finish = Oxo.ToDictionary(c => c, c => Prefab(c + "_level_finish", new SpriteRenderer(), new BoxCollider2D { size = new Vector2(6f, 3f) }, new Animation())
			.Texte("Object_text", "Text").transform);

		GameObject middle = Obj("Middleground", bg);
		GameObject couleur = Obj("Couleur", middle, new Animation());
		// Couleur's children are made in Colours order, which the solution below indexes.
		foreach (string c in Colours) Obj(c, couleur, new SpriteRenderer(), new BoxCollider2D(), new Choix_couleur());
		Obj("gomme", middle, new SpriteRenderer(), new BoxCollider2D(), new Animation(), new Gomme());
		GameObject scroll = Obj("Scroll", middle, new RectTransform { sizeDelta = new Vector2(10f, 10f) }, new Animation());
		GameObject content = Obj("Content", scroll, new RectTransform { sizeDelta = new Vector2(10f, 10f) });
		// Valid and Verrouille are bare objects with no components, found under Foreground only by
		// name.
		Obj("Foreground", content).Add("Ligne", new LineRenderer(), new ligne { final = new string[20] }).Add("Valid").Add("Verrouille");
		GameObject forme = Obj("Forme1", content);
		// Every vertex points at the same ligne prefab.
		GameObject Sommet(string name, float x, float y) => Obj(name, content, new SpriteRenderer(), new BoxCollider2D(), new Sommet { lignesuivante = ligne }).At(x, y);
		GameObject[] sommets = { Sommet("S1", -3f, 3f), Sommet("S2", 3f, 3f), Sommet("S3", 0f, -3f) };
		var solution = new string[sommets.Length];
		for (int i = 0; i < sommets.Length; i++)
		{
			// Edge i joins vertex i to the next one, wrapping, so A3 closes the triangle from S3
			// back to S1.
			GameObject origine = sommets[i], arrivee = sommets[(i + 1) % sommets.Length];
			// The edge sits at the midpoint of its ends: A1, between (-3, 3) and (3, 3), lands at
			// (0, 3).
			Vector3 milieu = (origine.transform.localPosition + arrivee.transform.localPosition) / 2f;
			Obj("A" + (i + 1), forme, new SpriteRenderer(), new BoxCollider2D { enabled = false },
				new lignevalid { origine = origine, arrivee = arrivee, lignesuivante = ligne, icone_verrouille = verrou }).At(milieu.x, milieu.y);
			// Entries read like A1,Orange. For number 1, the edges get Orange, Bleu and Vert. For
			// number 2 the colours shift one place: A1 gets Bleu, A2 gets Vert and A3 gets Orange.
			solution[i] = "A" + (i + 1) + "," + Colours[(i + number - 1) % Colours.Length];
		}

		Obj("hints", bg, new SpriteRenderer(), new BoxCollider2D(), new Animation(), new hints
		{
			oxo_jaune = main["Jaune"], oxo_rouge = main["Rouge"], oxo_bleu = main["Bleu"], oxo_vert = main["Vert"],
		}).Texte("Canvas_hints", "Text");
		Obj("annuler", bg, new SpriteRenderer(), new BoxCollider2D(), new Animation(), new annuler());
		Obj("Reset", bg, new SpriteRenderer(), new BoxCollider2D(), new reset()).Texte("Object_text", "Text");
		GameObject zoomMoins = Prefab("zoom-", new SpriteRenderer(), new BoxCollider2D(), new Animation(), new Zoom());
		GameObject zoomPlus = Prefab("zoom+", new SpriteRenderer(), new BoxCollider2D(), new Animation(), new Zoom());
		GameObject canvasZoom = Prefab("Canvas", new RectTransform { sizeDelta = new Vector2(10f, 10f) })
			.Add("ScrollView", new RectTransform { sizeDelta = new Vector2(10f, 10f) }, new ScrollRect(), new Camera());
		GameObject zoom = Obj("zoom+", bg, new SpriteRenderer(), new BoxCollider2D(), new Animation(), new Zoom());
		// The two prefabs and the in-scene zoom+ button all get the same three references: zoom-
		// as off, zoom+ as on, and the canvas.
		foreach (Zoom z in new[] { zoomMoins, zoomPlus, zoom }.Select(o => o.GetComponent<Zoom>()))
		{
			z.zoom_off = zoomMoins.transform;
			z.zoom_on = zoomPlus.transform;
			z.canvas_zoom = canvasZoom.transform;
		}
		Obj("Option_level", bg, new BoxCollider2D(), new Animation(), new option()).Add("Option_level", new Animation()).Add("Option_ouvert_level", new BoxCollider2D { size = new Vector2(2f, 3f) });

		// A rating frame per colour holds three texts and three buttons, each with its own script
		// and label text.
		GameObject Cadre(string c)
		{
			GameObject cadre = Prefab("Cadre_noter_" + c + "_level", new SpriteRenderer())
				.Add("Noter_titre_" + c + "_level", new Text()).Add("Noter_texte_" + c + "_level", new Text()).Add("Noter_texte2_" + c + "_level", new Text());
			Obj("note_bouton_level", cadre, new BoxCollider2D(), new note_bouton_level()).Add("Noter_textebouton_level", new Text());
			Obj("note_refus_level", cadre, new BoxCollider2D(), new note_refus_level()).Add("Noter_texterefus_level", new Text());
			Obj("note_report_level", cadre, new BoxCollider2D(), new note_report_level()).Add("Noter_textereport_level", new Text());
			return cadre;
		}
		// The order jaune, rouge, bleu, vert matches the indexes read into the level fields below.
		GameObject[] cadres = { Cadre("jaune"), Cadre("rouge"), Cadre("bleu"), Cadre("vert") };
		// The level bar sits at the top, at y of 7, with its text and the left and right arrows as
		// children.
		Obj("level", bg, new RectTransform { sizeDelta = new Vector2(3f, 1.5f) }, new Animation(), new level
		{
			case_titre = titres, parfait = parfait, fond_noter = Prefab("fond_noter_level", new SpriteRenderer()).transform,
			cadre_noter_jaune = cadres[0].transform, cadre_noter_rouge = cadres[1].transform, cadre_noter_bleu = cadres[2].transform, cadre_noter_vert = cadres[3].transform,
		}).At(0f, 7f).Add("Text_level", new Text())
			.Add("Gauche_level", new SpriteRenderer(), new BoxCollider2D(), new Animation(), new CanvasGroup(), new Change_level())
			.Add("Droite_level", new SpriteRenderer(), new BoxCollider2D(), new Animation(), new CanvasGroup(), new Change_level());

		// Pre_intro's LoginCallbackfinish finds this prefab's instance as Fb_off(Clone), by
		// Unity's naming of instantiated copies, so the name Fb_off has to stay.
		GameObject fb = Prefab("Fb_off", new SpriteRenderer(), new BoxCollider2D(), new Animation(), new CanvasGroup(), new share_finish()).Texte("Object_text", "Fb_off_text");
		GameObject resetFinish = Prefab("Reset", new SpriteRenderer(), new BoxCollider2D(), new Animation(), new CanvasGroup(), new reset()).Texte("Object_text", "Text");
		// Resultat sits under a root object named Scripts. resultatjoueur and validation are made
		// the same length as the solution, one empty string and one zero per edge.
		Obj("Resultat", Obj("Scripts", null), new Resultat
		{
			resultat = solution, resultatjoueur = solution.Select(s => "").ToArray(), validation = new int[solution.Length],
			oxo_jaune = main["Jaune"], oxo_rouge = main["Rouge"], oxo_bleu = main["Bleu"], oxo_vert = main["Vert"],
			oxo_jaune_finish = finish["Jaune"], oxo_rouge_finish = finish["Rouge"], oxo_bleu_finish = finish["Bleu"], oxo_vert_finish = finish["Vert"],
			case_titre_tab = titres, etoile = parfait, reset_bouton = resetFinish.transform, fb_share_off = fb.transform,
		});
	}
}
