/*
 * Checks the screens around the levels by driving the booted game with the Player's commands and
 * reading scene names, texts from the language table, sprite and collider states and PlayerPrefs.
 * Restart boots again on the same prefs file to show what a setting keeps across runs. The store
 * tests use Buy, or raise StoreEvents.OnMarketPurchase directly, to stand for the market's answer,
 * since a tap alone only asks. The language test changes CurrentUICulture and clears
 * Global.currentLanguage before each restart so the table is read again.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Soomla.Store;
using UnityEngine;
using Xunit;

/// <summary>Start, Menu1, sound, navigation, instructions, credits, store and languages.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void Start_opens_Menu1_with_the_saved_colour_scaled_labels_in_the_device_language()
	{
		Assert.Equal("Menu1", Scene);
		Assert.NotNull(GameObject.Find("Background/Jaune_oxo_menu1"));
		Assert.NotNull(GameObject.Find("Background/Rouge_menu1"));
		Assert.NotNull(GameObject.Find("Background/Bouton_menu3/Bouton_noter_en_menu1"));
		// The expected scale is 5.625 / 8 = 0.703125, compared to four decimal places, and
		// Background must use it as its x scale.
		Assert.Equal(5.625f / 8f, Menu1.scale, 4);
		Assert.Equal(Menu1.scale, GameObject.Find("Background").transform.localScale.x);
		Assert.Equal("Jaune", PlayerPrefs.GetString("oxo"));
	}

	[Fact]
	public void Tapping_the_mascot_changes_its_colour_which_is_saved_and_used_by_later_screens()
	{
		// Tapping changes Jaune to Rouge and saves it; after Restart, Menu1 and then the credits
		// still show Rouge.
		Run("click Jaune_oxo_menu1");
		Assert.Equal("Rouge", PlayerPrefs.GetString("oxo"));
		Assert.NotNull(GameObject.Find("Background/Rouge_oxo_menu1"));
		Assert.NotNull(GameObject.Find("Background/Vert_menu1"));
		Restart();
		Assert.NotNull(GameObject.Find("Background/Rouge_oxo_menu1"));
		Run("click Bouton_menu4");
		Assert.NotNull(GameObject.Find("Background/Rouge_oxo_credits"));
	}

	[Fact]
	public void A_full_colour_cycle_leaves_one_background_and_one_mascot()
	{
		// Four taps go round Jaune, Rouge, Vert and Bleu and back to Jaune; the background matches
		// the colour after the mascot's, and only one of each must remain.
		foreach (string colour in new[] { "Jaune", "Rouge", "Vert", "Bleu" }) Run("click " + colour + "_oxo_menu1");
		Assert.Equal("Jaune", PlayerPrefs.GetString("oxo"));
		Assert.Equal(new[] { "Rouge_menu1", "Jaune_oxo_menu1" }, ChildNames("Background").Where(n => Regex.IsMatch(n, "^(Jaune|Rouge|Vert|Bleu)(_oxo)?_menu1")));
	}

	[Fact]
	public void Sound_buttons_swap_and_save_the_setting_that_music_and_taps_follow()
	{
		// Setting audio 2 means off and 1 means on; with sound on, taps print "bouton", and a
		// 130-second wait must print the music again.
		Run("click son_on");
		Assert.Equal(2, PlayerPrefs.GetInt("audio"));
		Assert.True(GameObject.Find("son_off").GetComponent<SpriteRenderer>().enabled);
		Assert.False(GameObject.Find("son_on").GetComponent<SpriteRenderer>().enabled);
		Assert.DoesNotContain("sound:", Run("click Bouton_menu3"));
		Assert.Contains("sound: musique", Run("click son_off"));
		Assert.Equal(1, PlayerPrefs.GetInt("audio"));
		Assert.Contains("sound: bouton", Run("click Bouton_menu3"));
		Assert.Contains("sound: musique", Run("wait 130"));
		Run("click son_on");
		Assert.False(GameObject.Find("Audio").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void Menu_buttons_open_their_screens_and_back_returns()
	{
		Run("click Bouton_menu1");
		Assert.Equal("Instructions", Scene);
		// The Escape key acts as back.
		Run("key escape");
		Assert.Equal("Menu1", Scene);
		Run("click Bouton_menu2");
		Assert.Equal("Store", Scene);
		Run("click Retour");
		Assert.Equal("Menu1", Scene);
		Run("click Bouton_menu4");
		Assert.Equal("Credits", Scene);
		Run("key escape");
		Assert.Contains("url: market://details?id=", Run("click Bouton_menu3"));
		Run("click Bouton_jouer_menu1");
		Assert.Equal("Menu1.5", Scene);
	}

	[Fact]
	public void A_press_dragged_off_a_button_before_release_does_nothing()
	{
		// A press released over another object is no tap, so no screen opens and no link either.
		Run("drag Bouton_menu1 Background", "drag Bouton_menu4 Bouton_menu2");
		Assert.Equal("Menu1", Scene);
		Assert.DoesNotContain("url:", Run("drag Bouton_menu3 son_on"));
	}

	[Fact]
	public void Instructions_show_their_texts_then_the_demo_draws_the_orange_line_and_unlocks_play()
	{
		Run("click Bouton_menu1");
		Assert.NotNull(GameObject.Find("Titre_en_instructions"));
		Assert.NotNull(GameObject.Find("Background/jaune_doigt_instructions"));
		Assert.Equal(Table("instructions6"), TextOf("Instructions6"));
		Transform bloc = GameObject.Find("Instruction1_object").transform;
		// The top edge of the block is its centre plus half its height in world units; it must sit
		// at 90% of the screen height, to three decimals.
		float haut = bloc.position.y + bloc.GetComponent<RectTransform>().sizeDelta.y * bloc.lossyScale.y / 2;
		Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height * 0.9f, 1)).y, haut, 3);
		// Play stays disabled until the four-second demo has run its animations and drawn the
		// orange line.
		Assert.False(GameObject.Find("jouer_instructions").GetComponent<Collider2D>().enabled);
		Run("wait 4");
		Assert.Equal("Instructions_figure2", GameObject.Find("Figure_instructions").GetComponent<Animation>().played);
		Assert.Equal("Instructions_couleur2", GameObject.Find("orange_instructions").GetComponent<Animation>().played);
		LineRenderer ligne = GameObject.Find("Ligne").GetComponent<LineRenderer>();
		Assert.Equal(2, ligne.points.Length);
		Assert.Equal("Ligne_orange_instructions", ligne.material.mainTexture.name);
		Assert.True(GameObject.Find("jouer_instructions").GetComponent<Collider2D>().enabled);
		Run("click jouer_instructions");
		Assert.Equal("Menu1.5", Scene);
	}

	[Fact]
	public void Credits_show_their_texts_open_links_and_the_mascot_talks_until_its_bubble_is_closed()
	{
		Run("click Bouton_menu4");
		Assert.Equal(Table("metier1"), TextOf("Metier1"));
		Assert.Equal(Table("copyright"), TextOf("Copyright"));
		// A press shows the "on" sprite and the release brings back the "off" one.
		Engine.Press(GameObject.Find("Twitt"));
		Assert.True(GameObject.Find("Twitt_on_credits").GetComponent<SpriteRenderer>().enabled);
		Assert.False(GameObject.Find("Twitt_off_credits").GetComponent<SpriteRenderer>().enabled);
		Engine.Release();
		Assert.True(GameObject.Find("Twitt_off_credits").GetComponent<SpriteRenderer>().enabled);
		Assert.Contains("url: https://www.facebook.com/", Run("click Fb"));
		string[] lignes = { Table("bulle_jaune_credits1"), Table("bulle_jaune_credits2"), Table("bulle_jaune_credits3") };
		string avant = null;
		// Six taps must each give one of three lines and never repeat the line just shown.
		for (int i = 0; i < 6; i++)
		{
			Run("click Jaune_oxo_credits");
			Assert.Contains(TextOf("Bulle"), lignes);
			Assert.NotEqual(avant, TextOf("Bulle"));
			avant = TextOf("Bulle");
		}
		Run("click Jaune_bulle_credits");
		Assert.Null(GameObject.Find("Jaune_bulle_credits"));
	}

	[Fact]
	public void Store_shows_prices_greets_and_a_buy_tap_is_not_paid_until_a_purchase_comes()
	{
		Run("click Bouton_menu2");
		Assert.Equal(new[] { "0.72", "USD", "1.22", "1.51", "2.22" }, new[] { "PrixStore3", "PrixStore3D", "PrixStore4", "PrixStore2", "PrixStorePack1" }.Select(TextOf));
		Assert.Equal(Table("store1"), TextOf("Store1"));
		Assert.Equal(Table("bulle_premiere_store"), TextOf("Bulle"));
		Run("click Jaune_oxo_store");
		Assert.Contains(TextOf("Bulle"), new[] { 1, 2, 3 }.Select(i => Table("bulle_jaune_store" + i)));
		// A tap only asks the market, so nothing is given and indice_par_jour stays unset.
		Assert.Contains("not paid", Run("click 10_hints"));
		Assert.False(PlayerPrefs.HasKey("indice_par_jour"));

		Run("click 5_hints", "click 10_hints");
		// The market's answer to a paid purchase, which only a test raises.
		StoreEvents.OnMarketPurchase(StoreInfo.GetPurchasableItemWithProductId("hints_id"), "", null);
		// After the purchase, 10_hints is marked and faded to 0.2, the smaller 5_hints offer is
		// disabled, the daily hints become 10 and ads are turned off.
		Assert.Single(ChildNames("10_hints"), n => n == "achat_effectue_store(Clone)");
		Assert.False(GameObject.Find("5_hints").GetComponent<Collider2D>().enabled);
		Assert.Equal(0.2f, GameObject.Find("10_hints").GetComponent<CanvasGroup>().alpha);
		Assert.Equal(10, PlayerPrefs.GetInt("indice_par_jour"));
		Assert.Equal(1, PlayerPrefs.GetInt("ads"));
		Run("click Retour");
		// A purchase that arrives outside the store must not raise an error (Dispose asserts that
		// none happened), and the second visit shows no greeting.
		StoreEvents.OnMarketPurchase(StoreInfo.GetPurchasableItemWithProductId("hints_id"), "", null);
		Run("click Bouton_menu2");
		Assert.Null(GameObject.Find("Bulle"));

		Buy("44_levels");
		// The 44 levels purchase stores level_spe 44 and the pack1 key.
		Assert.Equal(44, PlayerPrefs.GetInt("level_spe"));
		Assert.True(PlayerPrefs.HasKey("pack1"));
	}

	[Fact]
	public void Store_marks_the_offers_already_bought_when_it_opens()
	{
		Buy("5_hint");
		Run("click Bouton_menu2");
		// Only the offer that was bought is faded when the store opens.
		Assert.Equal(new[] { 0.2f, 1f, 1f, 1f }, new[] { "5_hints", "10_hints", "lvl", "pack" }.Select(o => GameObject.Find(o).GetComponent<CanvasGroup>().alpha));
		Assert.NotNull(GameObject.Find("5_hints/achat_effectue_store(Clone)"));
		Buy("10_hints");
		Buy("44_levels");
		Run("click Retour", "click Bouton_menu2");
		// Once everything is bought, every offer's collider is off and the pack's ten-hint icon is
		// faded.
		Assert.All(new[] { "5_hints", "10_hints", "lvl", "pack" }, o => Assert.False(GameObject.Find(o).GetComponent<Collider2D>().enabled));
		Assert.Equal(0.2f, GameObject.Find("pack/GameObject/indices_10_store").GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void Texts_come_from_the_system_language_table_with_english_for_others_and_UNKNOW_when_missing()
	{
		// German has no table of its own and falls back to English.
		var expected = new[] { ("fr-FR", "Oui"), ("es-ES", "Sí"), ("pt-BR", "Sim"), ("en-GB", "Yes"), ("de-DE", "Yes") };
		foreach ((string culture, string oui) in expected)
		{
			CultureInfo.CurrentUICulture = new CultureInfo(culture);
			Global.currentLanguage = null;
			Restart();
			Assert.Equal(oui, Table("confirm_oui"));
		}
		// A key missing from the table reads "UNKNOW".
		Assert.Equal("UNKNOW", Table("no_such_key"));
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
		Restart();
		// The rating button's sprite follows the language.
		Assert.NotNull(GameObject.Find("Background/Bouton_menu3/Bouton_noter_fr_menu1"));
	}
}
