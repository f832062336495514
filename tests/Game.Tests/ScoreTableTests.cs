/*
 * Drives the score table components one frame or time span at a time on the clean static engine
 * that the Scene base gives each test. Each test sets the Controller statics that a finished level
 * would leave, builds the table objects with Make and Prefab, then steps Host. It then reads back
 * the shown texts, Controller statics, PlayerPrefs, spawned "(Clone)" objects and audio state.
 */
using UnityEngine;
using Xunit;

public class ScoreTableTests : Scene
{
	[Fact]
	public void score_table_counts_up_adds_the_total_to_the_money_and_saves_a_new_record()
	{
		// The numbers are chosen so the outcome can be traced: totalAmount ends at 50 + 2000 =
		// 2050, and the record becomes 2000 because 2000 beats 900.
		Controller.score = 2000; Controller.totalAmount = 50; Controller.record = 900;
		GameObject table = new GameObject("ScoreTable");
		// Both this source and the total's source are started here, so the checks at the end show
		// that the counting stops them.
		table.AddComponent<AudioSource>().Play();
		ScoreTable_Info_Score score = Make<ScoreTable_Info_Score>();
		score.transform.parent = table.transform;
		ScoreTable_Info_Total total = Make<ScoreTable_Info_Total>();
		total.audio.Play();
		ScoreTable_Info_Record record = Make<ScoreTable_Info_Record>();
		Host.Frame();
		// After one frame the score label is part-way through its count, while the total has not
		// started.
		Assert.Equal("1230", score.text);
		Assert.Equal(0, Controller.total);
		Assert.Equal("0", total.text);
		Host.Run(0.2f);
		Assert.Equal(2000, Controller.total);
		Assert.Equal(2050, Controller.totalAmount);
		Assert.Equal(2000, PlayerPrefs.GetInt("Record"));
		Host.Run(3);
		Assert.Equal("2000", score.text);
		Assert.Equal("2000", total.text);
		Assert.Equal("2000", record.text);
		Assert.False(table.audio.isPlaying);
		Assert.False(total.audio.isPlaying);
		// Once counting ends, the GUI has drawn exactly three labels, each with the final value.
		Assert.Equal(new[] { "2000", "2000", "2000" }, GUI.drawn.ConvertAll(d => d.text));
	}

	[Fact]
	public void a_record_is_saved_only_when_beaten_and_the_outline_counts_with_the_total()
	{
		// The score of 500 is below the record of 800, so nothing may be written. The saved record
		// is seeded at 800 so that a write of any other value would show.
		Controller.score = 500; Controller.totalAmount = 0; Controller.record = 800; Controller.policescape = 300;
		PlayerPrefs.SetInt("Record", 800);
		// The outline reads from the total counter, so a total is needed for it to reach 500.
		Make<ScoreTable_Info_Total>();
		ScoreTable_Info_Total_OutLine outline = Make<ScoreTable_Info_Total_OutLine>();
		ScoreTable_Info_PoliceScape police = Make<ScoreTable_Info_PoliceScape>();
		ScoreTable_Info_Record record = Make<ScoreTable_Info_Record>();
		Host.Run(3);
		Assert.Equal("500", outline.text);
		Assert.Equal("300", police.text);
		Assert.Equal(500, Controller.totalAmount);
		Assert.Equal(800, Controller.record);
		Assert.Equal(800, PlayerPrefs.GetInt("Record"));
		Assert.Equal("800", record.text);
	}

	/// <summary>
	/// Fills the eight prefab fields by reflection using their field names. Each prefab is named
	/// like its field, so Clone(name) finds the instance it spawns.
	/// </summary>
	static ScoreTable_Stars Stars()
	{
		ScoreTable_Stars stars = Make<ScoreTable_Stars>();
		foreach (string name in new[] { "star_01", "star_01_star", "star_02", "star_02_star", "star_03", "star_03_star", "record", "record_star" })
			typeof(ScoreTable_Stars).GetField(name).SetValue(stars, Prefab(name));
		return stars;
	}

	[Fact]
	public void one_star_shows_per_star_collected_and_the_badge_for_a_record()
	{
		// Two stars, and a total of 400 below the record of 900, so two stars should appear with
		// no record badge.
		ScoreTable_Stars.stars = 2;
		Controller.total = 400; Controller.record = 900;
		ScoreTable_Stars stars = Stars();
		Host.Run(0.6f);
		Assert.Null(Clone("star_01"));
		// The first star is still absent at 0.6 s but appears one frame later, so its delay ends
		// between these two checks.
		Host.Frame();
		Assert.NotNull(Clone("star_01"));
		Host.Run(2);
		Assert.NotNull(Clone("star_02_star"));
		Assert.Null(Clone("star_03"));
		Assert.Null(Clone("record"));
		Assert.Equal(2, stars.audio.played.Count);

		// With the record at 900, a score of 900 brings no badge and 901 does, so the badge needs
		// the total to be strictly above the record.
		ScoreTable_Stars.stars = 0;
		Controller.score = 900;
		Make<ScoreTable_Info_Total>();
		Stars();
		Host.Run(0.7f);
		Assert.Null(Clone("record"));

		Controller.score = 901;
		Make<ScoreTable_Info_Total>();
		Stars();
		Host.Run(0.7f);
		Assert.NotNull(Clone("record"));
	}

	[Fact]
	public void restart_home_and_back_bring_their_loading_screens()
	{
		// Each button is hit-tested against its own GUITexture inset: restart covers 0–100 and
		// home covers 200–300 on x.
		ButtonRestart restart = Make<ButtonRestart>();
		restart.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		restart.backGroundLoading = Prefab("Restart");
		ButtonHome home = Make<ButtonHome>();
		home.gameObject.AddComponent<GUITexture>().pixelInset = new Rect(200, 0, 100, 100);
		home.ShowAds = Prefab("Ads");
		home.backGroundLoadingHome = Prefab("Home");
		Host.Frame();
		// A touch that only moves triggers nothing; only a touch that ends inside the inset does.
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(50, 50) } };
		Host.Frame();
		Assert.Null(Clone("Restart"));
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(50, 50) } };
		Host.Frame();
		Assert.NotNull(Clone("Restart"));
		Assert.Null(Clone("Home"));
		Assert.True(restart.audio.isPlaying);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(250, 50) } };
		Host.Frame();
		Assert.NotNull(Clone("Ads"));
		Assert.NotNull(Clone("Home"));

		Button_Back back = Make<Button_Back>();
		back.loading = Prefab("Loading");
		// While a question is shown, the Button message and Escape are both ignored.
		Controller.showingQuestion = true;
		back.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.Null(Clone("Loading"));
		Controller.showingQuestion = false;
		back.SendMessage("Button", SendMessageOptions.DontRequireReceiver);
		Assert.NotNull(Clone("Loading"));
		// Renaming the first loading clone means the next check can only pass if Escape spawned a
		// new one.
		Clone("Loading").name = "First";
		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame();
		Assert.NotNull(Clone("Loading"));
	}
}
