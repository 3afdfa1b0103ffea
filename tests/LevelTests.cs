/*
 * Plays levels through the Player's commands and GameTest's helpers: OpenLevel walks Menu1, the
 * category tile and the grid cell, and Solve draws every solution edge in its colour. The checks
 * read the Resultat board (resultatjoueur holds one "edge,colour" slot per solution edge, and ""
 * for an empty slot), the child lists of the scene's groups, the shown texts and the saved
 * PlayerPrefs. Timing is driven by "wait" commands, the server by PostScore, and purchases by Buy,
 * which the base class takes back when the test ends.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Playing a level, winning it, its tools, next levels and ads, the rating prompt and sharing.</summary>
public class LevelTests : GameTest
{
	/// <summary>
	/// Names the children of one group under the level's scrolled foreground; Valid holds the drawn
	/// lines and Verrouille the locked ones that hints place.
	/// </summary>
	static string[] Lines(string group) => ChildNames("/Background/Middleground/Scroll/Content/Foreground/" + group);

	[Fact]
	public void A_level_lays_out_counts_time_and_a_drag_between_vertices_draws_and_records_the_edge()
	{
		// Level 2, stored as perfect with trophy 1, must show the perfect badge and trophee_1, and
		// the unplayed level 1 opened next must show neither.
		PlayerPrefs.SetInt("facileNiveau2", 2);
		PlayerPrefs.SetInt("facileNiveau2_trophee", 1);
		OpenLevel("facile", 2);
		Assert.NotNull(GameObject.Find("Background/Titre_facile_menu2"));
		Assert.NotNull(GameObject.Find("Background/parfait(Clone)"));
		Assert.NotNull(GameObject.Find("Background/trophee(Clone)/trophee_1"));
		OpenLevel("facile", 1);
		Assert.Equal("1", TextOf("Text_level"));
		Assert.NotNull(GameObject.Find("Background/Titre_vierge_menu2"));
		Assert.Null(GameObject.Find("Background/parfait(Clone)"));
		Assert.Equal(new[] { "Orange", "Bleu", "Vert" }, ChildNames("Couleur"));
		Assert.Equal("00 : 00", TextOf("Text_temps"));
		Run("wait 3");
		Assert.Equal("00 : 01", TextOf("Text_temps"));
		// Taking colour Bleu and then dragging S1 to S2 fills the first slot as edge A1 in blue.
		Run("click Bleu", "drag S1 S2");
		Assert.Equal(new[] { "A1,Bleu", "", "" }, Board.resultatjoueur);
		LineRenderer trait = GameObject.Find("Foreground/Valid/Ligne").GetComponent<LineRenderer>();
		// The drawn line is a two-point LineRenderer whose texture is named after the chosen
		// colour.
		Assert.Equal(2, trait.points.Length);
		Assert.Equal("Trait_Bleu", trait.material.mainTexture.name);
	}

	[Fact]
	public void Drawing_an_edge_again_in_either_direction_replaces_its_entry_and_loses_the_perfect()
	{
		OpenLevel("facile", 1);
		// The first drag uses the default colour; S2 to S1 hits the same edge A1, so the Vert
		// redraw replaces that slot and Valid keeps one line. Redrawing an edge sets the perfect
		// flag to the string "false".
		Run("drag S2 S1", "click Vert", "drag S1 S2");
		Assert.Equal(new[] { "A1,Vert", "", "" }, Board.resultatjoueur);
		Assert.Single(Lines("Valid"));
		Assert.Equal("false", Board.parfait);
	}

	[Fact]
	public void A_complete_wrong_board_brings_the_mascot_error_line_once_per_change()
	{
		OpenLevel("facile", 2);
		// Three edges in the default colour fill every slot without matching the solution, which
		// brings one of ten error lines.
		Run("drag S1 S2", "drag S2 S3", "drag S3 S1");
		Text bulle = GameObject.Find("Jaune_main_level/Object_text/Text").GetComponent<Text>();
		Assert.Contains(bulle.text, Enumerable.Range(1, 10).Select(i => Table("bulle_jaune_finish" + i)));
		// The bubble is overwritten with a marker: it stays unchanged while the board is
		// unchanged, a new edge makes the mascot speak again, and only one mascot object may
		// exist.
		bulle.text = "seen";
		Run("wait 1");
		Assert.Equal("seen", TextOf("Jaune_main_level/Object_text/Text"));
		Run("click Vert", "drag S1 S2");
		Assert.NotEqual("seen", TextOf("Jaune_main_level/Object_text/Text"));
		Assert.Single(ChildNames("Background"), n => n == "Jaune_main_level");
	}

	[Fact]
	public void A_win_stops_the_timer_shows_the_scores_posts_saves_and_freezes_the_board()
	{
		OpenLevel("facile", 1);
		Run("wait 5");
		Solve();
		string temps = TextOf("Text_temps");
		Assert.Equal(Table("final_temps") + "  <color=#ffffffff>" + temps + "</color>", TextOf("Text_temps_final"));
		Assert.Equal(Table("final_moyenne_no"), TextOf("Text_temps_moyenne"));
		Assert.Equal(Table("final_record_no"), TextOf("Text_temps_record"));
		// The scores file holds "level seconds"; the clock reads "MM : SS", so Substring(5) takes
		// the seconds ("00 : 03" gives "03", then 3), which holds only under a minute.
		Assert.Equal("facileNiveau1 " + int.Parse(temps.Substring(5)), File.ReadAllText(ScoresFile).Trim());
		// A win with no redrawn edge stores progress 2, the perfect value.
		Assert.Equal(2, PlayerPrefs.GetInt("facileNiveau1"));
		Assert.NotNull(GameObject.Find("Background/parfait(Clone)"));
		// Disabled vertex and hint colliders freeze the board; the clock must still read the same
		// after five more seconds.
		Assert.False(GameObject.Find("S1").GetComponent<Collider2D>().enabled);
		Assert.False(GameObject.Find("hints").GetComponent<Collider2D>().enabled);
		Assert.NotNull(GameObject.Find("Background/Reset(Clone)"));
		Assert.NotNull(GameObject.Find("Background/Droite_level"));
		Assert.Contains(TextOf("Jaune_level_finish/Object_text/Text"), Enumerable.Range(1, 22).Select(i => Table("bulle_jaune_finish_good" + i)));
		Assert.Equal(Table("fb_finish"), TextOf("Fb_off_text"));
		Run("wait 5");
		Assert.Equal(temps, TextOf("Text_temps"));
	}

	[Fact]
	public void Progress_is_2_for_a_perfect_win_else_1_and_is_never_lowered()
	{
		OpenLevel("facile", 1);
		// A wrong edge drawn before solving loses the perfect, so level 1 stores 1; level 2's
		// stored 2 must not drop after its own win.
		Run("drag S1 S3");
		Solve();
		Assert.Equal(1, PlayerPrefs.GetInt("facileNiveau1"));
		PlayerPrefs.SetInt("facileNiveau2", 2);
		OpenLevel("facile", 2);
		Run("click annuler");
		Solve();
		Assert.Equal(2, PlayerPrefs.GetInt("facileNiveau2"));
	}

	[Fact]
	public void A_win_at_or_under_the_record_earns_the_record_trophy_else_at_or_under_the_average_the_other()
	{
		// Level 1 has server times 5 and 55, so its record is 5, as the record line then shows;
		// level 2 has a single time of 10.
		PostScore("facileNiveau1", 5);
		PostScore("facileNiveau1", 55);
		PostScore("facileNiveau2", 10);
		OpenLevel("facile", 1);
		Run("wait 12");
		Solve();
		Assert.Equal(Table("final_record") + "  <color=#ffffffff>00 : 05</color>", TextOf("Text_temps_record"));
		Assert.NotNull(GameObject.Find("Background/trophee(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("facileNiveau1_trophee"));
		OpenLevel("facile", 2);
		Run("wait 12");
		Solve();
		Assert.Equal(2, PlayerPrefs.GetInt("facileNiveau2_trophee"));
		OpenLevel("facile", 1);
		Run("wait 40");
		Solve();
		// A slower third run of level 1 must leave the stored trophy at 1.
		Assert.Equal(1, PlayerPrefs.GetInt("facileNiveau1_trophee"));
	}

	[Fact]
	public void Undo_eraser_hint_and_reset_each_change_the_board()
	{
		OpenLevel("facile", 1);
		// The first edge takes the default Orange; the undo removes only the later Bleu edge.
		Run("drag S1 S2", "click Bleu", "drag S2 S3", "click annuler");
		Assert.Equal(new[] { "A1,Orange", "", "" }, Board.resultatjoueur);
		Assert.Single(Lines("Valid"));
		// In eraser mode, tapping edge A1 clears its slot and its line.
		Run("click gomme", "click A1");
		Assert.Equal(new[] { "", "", "" }, Board.resultatjoueur);
		Assert.Empty(Lines("Valid"));
		// In hint mode, tapping A2 puts in its solution colour as a locked line with an icon, and
		// spends a hint, leaving 0.
		Run("click hints", "click A2");
		Assert.Equal(new[] { "A2,Bleu", "", "" }, Board.resultatjoueur);
		Assert.Equal(new[] { "Ligne" }, Lines("Verrouille"));
		Assert.NotNull(GameObject.Find("Foreground/icone_A2"));
		Assert.Equal(0, PlayerPrefs.GetInt("indice"));
		Assert.Equal("0", TextOf("Canvas_hints/Text"));
		// Neither undo nor reset removes a hinted edge; reset clears the drawn lines and the
		// clock.
		Run("click annuler");
		Assert.Equal(new[] { "A2,Bleu", "", "" }, Board.resultatjoueur);
		Run("drag S1 S2", "wait 5", "click Reset");
		Assert.Equal(new[] { "A2,Bleu", "", "" }, Board.resultatjoueur);
		Assert.Empty(Lines("Valid"));
		Assert.Equal("00 : 00", TextOf("Text_temps"));
	}

	[Fact]
	public void A_hinted_edge_is_rebuilt_locked_on_the_next_visit_and_hints_refill_each_day()
	{
		OpenLevel("facile", 1);
		Run("click hints", "click A2");
		// The hint is stored under level + edge with the value 1; a reload rebuilds it locked, and
		// a win deletes the key.
		Assert.Equal(1, PlayerPrefs.GetInt("facileNiveau1A2"));
		Load("facileNiveau1");
		Assert.Equal(new[] { "A2,Bleu", "", "" }, Board.resultatjoueur);
		Assert.Equal(new[] { "Ligne" }, Lines("Verrouille"));
		// With no hints left, the first tap makes the mascot say so and the second closes it.
		Run("click hints");
		Assert.Equal(Table("hint_jaune_level"), TextOf("Jaune_main_level/Object_text/Text"));
		Run("click hints");
		Assert.Null(GameObject.Find("Jaune_main_level"));
		Solve();
		Assert.False(PlayerPrefs.HasKey("facileNiveau1A2"));
		Load("facileNiveau2");
		Assert.Equal("0", TextOf("Canvas_hints/Text"));
		// A stored date in the past makes the next load count as a new day and refill the hints to
		// 1.
		PlayerPrefs.SetString("date", "1/1/2020");
		Load("facileNiveau2");
		Assert.Equal("1", TextOf("Canvas_hints/Text"));
	}

	[Fact]
	public void Zoom_swaps_its_buttons_and_scroll_view_options_slide_and_colour_buttons_select()
	{
		OpenLevel("facile", 1);
		// zoom+ moves the level into a scroll view canvas; zoom- removes that canvas again and
		// brings back a cloned zoom+.
		Run("click zoom+");
		Assert.Null(GameObject.Find("Background/zoom+"));
		Assert.Equal(GameObject.Find("Scroll").transform, GameObject.Find("/Canvas(Clone)/ScrollView").GetComponent<ScrollRect>().content);
		Run("click zoom-(Clone)");
		Assert.NotNull(GameObject.Find("Background/zoom+(Clone)"));
		Assert.Null(GameObject.Find("/Canvas(Clone)"));
		Run("click Option_level");
		Assert.Equal("true", option.ouvert);
		Assert.Equal("test", GameObject.Find("Option_level").GetComponent<Animation>().played);
		Run("click Option_level");
		Assert.Equal("false", option.ouvert);
		Run("click Vert");
		// The selected colour is shown at scale 1 and the others at 0.8.
		Assert.Equal(new[] { 0.8f, 0.8f, 1f }, new[] { "Orange", "Bleu", "Vert" }.Select(c => GameObject.Find(c).transform.localScale.x));
		Assert.Equal("Vert", GameObject.Find("Vert").GetComponent<Choix_couleur>().selection);
	}

	[Fact]
	public void After_a_win_the_arrows_open_the_next_or_previous_level_or_Menu2_at_either_end()
	{
		OpenLevel("facile", 1);
		Solve();
		// Right opens the next level and left the one before; left from level 1 and right from
		// level 3 both lead to Menu2.
		Run("click Droite_level");
		Assert.Equal("facileNiveau2", Scene);
		Solve();
		Run("click Gauche_level");
		Assert.Equal("facileNiveau1", Scene);
		Run("click Gauche_level");
		Assert.Equal("Menu2", Scene);
		OpenLevel("facile", 3);
		Solve();
		// After a win, the cloned reset reloads the same level with an empty board.
		Run("click Reset(Clone)");
		Assert.Equal("facileNiveau3", Scene);
		Assert.Equal(new[] { "", "", "" }, Board.resultatjoueur);
		Run("click Droite_level");
		Assert.Equal("Menu2", Scene);
	}

	[Fact]
	public void An_interstitial_shows_at_most_once_in_420_seconds_and_never_with_ads_off()
	{
		OpenLevel("facile", 1);
		// GameTest sets the ads timer to 0, so the first change of level shows no ad; after 421
		// seconds (more than 420) one shows, and right after it none does.
		Assert.DoesNotContain("ad:", Run("click Droite_level"));
		Run("wait 421");
		Assert.Contains("ad: interstitial shown", Run("click Droite_level"));
		Assert.DoesNotContain("ad:", Run("click Gauche_level"));
		// A purchase turns ads off, so even after another 421 seconds no ad shows.
		Buy("5_hint");
		Run("wait 421");
		Assert.DoesNotContain("ad:", Run("click Gauche_level"));
	}

	[Fact]
	public void After_ten_finished_levels_the_rating_prompt_shows_and_each_choice_closes_it()
	{
		// Ten finished pack1 levels make the count of ten, and the Vert colour picks the green
		// prompt.
		for (int i = 1; i <= 10; i++) PlayerPrefs.SetInt("pack1Niveau" + i, 1);
		PlayerPrefs.SetString("oxo", "Vert");
		OpenLevel("facile", 1);
		Assert.Equal(Table("noter_titre_vert_level"), TextOf("Noter_titre_vert_level"));
		// Rating opens the market page and stores notes 1; refusing leaves notes 0; "later" stores
		// a delay of 20, and the prompt must not come back on the next load.
		Assert.Contains("url: market://details?id=", Run("click note_bouton_level"));
		Assert.Equal(1, PlayerPrefs.GetInt("notes"));
		Assert.Null(GameObject.Find("Cadre_noter_vert_level(Clone)"));
		Assert.Null(GameObject.Find("fond_noter_level(Clone)"));
		PlayerPrefs.DeleteKey("notes");
		Load("facileNiveau1");
		Run("click note_refus_level");
		Assert.Equal(0, PlayerPrefs.GetInt("notes"));
		Assert.Null(GameObject.Find("Cadre_noter_vert_level(Clone)"));
		PlayerPrefs.DeleteKey("notes");
		Load("facileNiveau1");
		Run("click note_report_level");
		Assert.Equal(20, PlayerPrefs.GetInt("notes_delai"));
		Assert.Null(GameObject.Find("Cadre_noter_vert_level(Clone)"));
		Load("facileNiveau1");
		Assert.Null(GameObject.Find("Cadre_noter_vert_level(Clone)"));
	}

	[Fact]
	public void The_share_box_signs_in_then_posts_the_name_the_level_number_and_the_category()
	{
		// pack1 needs the purchase; the post is built from the user name, a text, the level number
		// 3, a second text and the category title.
		Buy("44_levels");
		OpenLevel("pack1", 3);
		Solve();
		string share = Run("click Fb_off(Clone)");
		Assert.Contains("social: signed in as " + Environment.UserName, share);
		string message = Environment.UserName + " " + Table("share_share_textefinish") + " 3 " + Table("share_share_textefinish2") + " " + Table("categorie_pack1");
		Assert.Contains("social: post \"" + Table("share_share_titrefinish") + "\": " + message, share);
	}
}
