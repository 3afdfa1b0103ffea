/*
 * Drives the category screen (Menu1.5) and the level grid (Menu2) with the Player's text commands
 * through GameTest, then checks scene names, texts against the language table and values left in
 * PlayerPrefs. Each test starts from a fresh boot in Menu1, so most begin with a tap on
 * Bouton_jouer_menu1. Purchases go through Buy and scores through PostScore to the test's own
 * score server. A short "wait" lets the grid's fetch coroutine finish before its stored results
 * are read.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The category menu, the social unlocks and the level grid.</summary>
public class CategoryTests : GameTest
{
	[Fact]
	public void Category_menu_counts_levels_shows_the_mascot_welcomes_once_and_a_tile_opens_its_grid()
	{
		Run("click Bouton_jouer_menu1");
		// The count comes back through an int cast; pack1 is expected to hold 44 levels.
		Assert.Equal(44, (int)Menu1_5.nombre_level_categorie["pack1"]);
		Assert.NotNull(GameObject.Find("Background/Jaune_oxo_menu1"));
		Assert.Equal(Table("bulle_premiere_menu1_5"), TextOf("bulle_menu1_5/Bulle"));
		// The first-visit greeting is closed before the mascot is tapped, and its line is then one
		// of three picked at random.
		Run("click bulle_menu1_5", "click Jaune_oxo_menu1");
		Assert.Contains(TextOf("Bulle"), new[] { 1, 2, 3 }.Select(i => Table("bulle_jaune_menu1_5" + i)));
		Run("click Categorie_facile");
		Assert.Equal("Menu2", Scene);
		Assert.Equal("facile", PlayerPrefs.GetString("menu_cat"));
		// Coming back from Menu2 must not show the greeting again, so bulle_menu1_5 is expected to
		// be gone.
		Run("click Retour");
		Assert.Equal("Menu1.5", Scene);
		Assert.Null(GameObject.Find("bulle_menu1_5"));
	}

	[Fact]
	public void A_tile_opens_only_on_a_tap_and_pack1_opens_the_store_until_bought()
	{
		// A press on one tile released over another is not a tap, so the scene stays Menu1.5.
		Run("click Bouton_jouer_menu1", "drag Categorie_facile Categorie_noel");
		Assert.Equal("Menu1.5", Scene);
		// Without the 44_levels purchase, the pack1 tile leads to the Store instead of the grid.
		Run("click Categorie_pack1");
		Assert.Equal("Store", Scene);
		Buy("44_levels");
		Run("click Retour", "click Bouton_jouer_menu1", "click Categorie_pack1");
		Assert.Equal("Menu2", Scene);
		Assert.Equal("pack1", PlayerPrefs.GetString("menu_cat"));
	}

	[Fact]
	public void Reset_asks_first_no_hides_the_question_and_yes_deletes_every_level_progress()
	{
		// Progress keys in two categories, so the reset is shown to clear every category and not
		// only one.
		PlayerPrefs.SetInt("facileNiveau2", 2);
		PlayerPrefs.SetInt("pack1Niveau44", 1);
		Run("click Bouton_jouer_menu1", "click reset_menu1_5");
		Assert.Equal(Table("confirm_oui"), TextOf("Confirm_oui"));
		Assert.True(GameObject.Find("Object_text_confirm_oui").GetComponent<Collider2D>().enabled);
		// Answering no disables the yes button's collider again and re-enables reset, while the
		// progress is kept.
		Run("click Object_text_confirm_non");
		Assert.False(GameObject.Find("Object_text_confirm_oui").GetComponent<Collider2D>().enabled);
		Assert.True(GameObject.Find("reset_menu1_5").GetComponent<Collider2D>().enabled);
		Assert.True(PlayerPrefs.HasKey("facileNiveau2"));
		// Run returns only what its own commands printed, so finding "scene: Menu1.5" shows that
		// yes reloads the screen.
		Assert.Contains("scene: Menu1.5", Run("click reset_menu1_5", "click Object_text_confirm_oui"));
		Assert.False(PlayerPrefs.HasKey("facileNiveau2"));
		Assert.False(PlayerPrefs.HasKey("pack1Niveau44"));
		// The mascot colour is not progress and survives the reset.
		Assert.Equal("Jaune", PlayerPrefs.GetString("oxo"));
	}

	[Fact]
	public void Invite_and_share_tiles_sign_in_then_send_and_unlock_their_category()
	{
		Run("click Bouton_jouer_menu1");
		string invite = Run("click Categorie_invite");
		Assert.Contains("social: signed in as " + Environment.UserName, invite);
		Assert.Contains("social: app request", invite);
		Assert.True(PlayerPrefs.HasKey("invite"));
		Assert.Contains("social: post \"" + Table("share_share_titre") + "\"", Run("click Categorie_partage"));
		Assert.True(PlayerPrefs.HasKey("partage"));
		// Once the invite key exists, the same tile opens the grid instead of inviting again.
		Run("click Categorie_invite");
		Assert.Equal("Menu2", Scene);
		Assert.Equal("invite", PlayerPrefs.GetString("menu_cat"));
	}

	[Fact]
	public void Level_grid_shows_title_cells_in_their_state_and_scores_fetched_from_the_server()
	{
		// Level 1 finished (1), level 2 perfect (2) with a trophy, and level 3 not played but with
		// one 30-second time on the server, so the three cells are expected as plain, perfect and
		// empty.
		PostScore("facileNiveau3", 30);
		PlayerPrefs.SetInt("facileNiveau1", 1);
		PlayerPrefs.SetInt("facileNiveau2", 2);
		PlayerPrefs.SetInt("facileNiveau2_trophee", 2);
		Run("click Bouton_jouer_menu1", "click Categorie_facile", "wait 0.1");
		Assert.Equal(Table("categorie_facile"), TextOf("menu/Titre"));
		Assert.Equal(Table("choisit_niveau"), TextOf("Choisit_niveau"));
		Assert.NotNull(GameObject.Find("Background/Titre_facile_menu2"));
		Assert.Equal(new[] { "Case_facile_menu2(Clone)", "Case_facile_parfait_menu2(Clone)", "Case_vide_menu2(Clone)" }, ChildNames("Panel"));
		Assert.NotNull(GameObject.Find("Case_facile_parfait_menu2(Clone)/tropheerecordmenu15(Clone)"));
		// With a single posted time, the average and the record are both 30, and both are stored
		// as strings.
		Assert.Equal("30", PlayerPrefs.GetString("facileNiveau3_moyenne"));
		Assert.Equal("30", PlayerPrefs.GetString("facileNiveau3_record"));
		Run("click Case_vide_menu2(Clone)");
		// Tapping a cell opens the scene named category + "Niveau" + number.
		Assert.Equal("facileNiveau3", Scene);
	}

	[Fact]
	public void Scores_are_fetched_again_only_once_seven_days_have_passed()
	{
		PostScore("noelNiveau1", 20);
		// noel_datedl holds the last fetch time as DateTime.ToBinary text; six days back is still
		// inside the seven-day window, so no fetch happens and no record key appears.
		PlayerPrefs.SetString("noel_datedl", DateTime.Now.AddDays(-6).ToBinary().ToString());
		Run("click Bouton_jouer_menu1", "click Categorie_noel", "wait 0.1");
		Assert.False(PlayerPrefs.HasKey("noelNiveau1_record"));
		// Eight days back is past the window, and reopening the grid through Retour fetches the
		// 20-second time.
		PlayerPrefs.SetString("noel_datedl", DateTime.Now.AddDays(-8).ToBinary().ToString());
		Run("click Retour", "click Categorie_noel", "wait 0.1");
		Assert.Equal("20", PlayerPrefs.GetString("noelNiveau1_record"));
	}
}
