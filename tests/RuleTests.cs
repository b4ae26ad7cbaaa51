/*
 * Checks the counting rules behind the jobs: the animal index on the selection screen, the spawn
 * count and timer each level starts with, the PlayerPrefs key a completed level sets, and the
 * conditions that end a level. Each test plays from Play.Begin or Play.Hunt and reads the last
 * frame's drawn lines, the loaded scene and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The rules that the jobs rest on, played through the scenes that example/ builds.
public class RuleTests {
	[Fact]
	public void AnimalStepsStayWithinOneToFiveAndTheCameraStopsByEach () {
		string[] models = { "Goat", "Pig", "Zebra", "Stag", "Sheep" };
		float[] stops = { 4, 4, 8, 4, 4 };
		Begin ();
		Do ("wait 4", "click playStyle");
		Assert.False (Shows ("button prevText"));
		for (int animal = 0; animal < 5; animal++) {
			if (animal > 0) {
				Do ("click nextText");
			}
			// Thirty seconds lets the camera finish moving, so only the chosen model exists and
			// the camera has stopped within 0.125 units inside its distance.
			Do ("wait 30");
			Assert.Equal (animal + 1, PlayerPrefs.GetInt ("Enemy"));
			Assert.Equal (new[] { models[animal] }, models.Where (model => GameObject.Find (model) != null));
			float distance = Vector3.Distance (GameObject.Find (models[animal]).transform.position, GameObject.Find ("Main Camera").transform.position);
			Assert.InRange (distance, stops[animal] - 0.125f, stops[animal]);
		}
		Assert.False (Shows ("button nextText"));
		// nextText is not drawn on the fifth animal, so this click leaves Enemy at 5.
		Do ("click nextText");
		Assert.Equal (5, PlayerPrefs.GetInt ("Enemy"));
		Do ("click prevText", "click prevText", "click prevText", "click prevText");
		Assert.Equal (1, PlayerPrefs.GetInt ("Enemy"));
		Assert.False (Shows ("button prevText"));
	}

	// Each animal's levels 1 to 6 in turn: the spawn counts, the HUD, the key that each completed level sets,
	// and the selection that then opens all six.
	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void CompletingALevelUnlocksTheNextForItsAnimal (bool dino) {
		// Index-aligned per animal: key prefix, spawn tag and HUD name; counts and times are per
		// level, e.g. Zebra level 3 expects 4 "Z" objects, 120 seconds, then ZL4 = 1.
		string[] keys = { "GL", "PL", "ZL", "SL", "HL" };
		string[] tags = { "G", "P", "Z", "S", "SH" };
		string[] names = { "山羊", "猪", "斑马", "雄鹿", "绵羊" };
		int[] counts = dino ? new[] { 3, 4, 5, 6, 7, 8 } : new[] { 2, 3, 4, 5, 6, 8 };
		int[] times = { 80, 100, 120, 140, 160, 150 };
		Begin (dino);
		Do ("wait 4", "click playStyle");
		for (int animal = 0; animal < 5; animal++) {
			// The selection always reopens on the first animal, so nextText is clicked once per
			// earlier animal.
			for (int step = 0; step < animal; step++) {
				Do ("click nextText");
			}
			Do ("click huntTex", "click " + keys[animal] + "1Tex");
			string tag = dino ? "Dino" : tags[animal];
			for (int level = 1; level <= 6; level++) {
				Assert.Equal (level.ToString (), Scene);
				int count = counts[level - 1];
				Assert.Equal (count, GameObject.FindGameObjectsWithTag (tag).Length);
				// The ternary binds before &&, so the time label is checked only in non-dino
				// levels.
				Assert.True (dino ? Shows ("label Dinos Left: " + count) : Shows ("label 剩余" + names[animal] + ": " + count) && Shows ("label 剩余时间: " + times[level - 1]));
				for (int i = 0; i < count; i++) {
					Do ("destroy " + tag);
				}
				if (level < 6) {
					Assert.Equal (1, PlayerPrefs.GetInt (keys[animal] + (level + 1)));
					Do ("click nextLevelStyle");
				}
			}
			// After level 6 a dino run goes back through the main menu to reach the selection.
			if (dino) {
				Do ("click mainMenuStyle1", "click playStyle");
			}
			Assert.Equal ("selection", Scene);
			for (int step = 0; step < animal; step++) {
				Do ("click nextText");
			}
			Do ("click huntTex");
			Assert.All (Enumerable.Range (1, 6), level => Assert.True (Shows ("button " + keys[animal] + level + "Tex")));
			// With all six levels completed, no lock texture is left.
			Assert.DoesNotContain (PlayerLoop.Drawn, drawn => drawn.StartsWith ("texture lockTex"));
			Do ("click BackTex", "click menuTex", "click playStyle");
		}
	}

	[Fact]
	public void TheGameIsOverWhenTimeRunsOutOrFewerThanFiveRabbitsAreLeft () {
		Hunt ();
		// At 78 seconds of the 80-second level it is not over yet; two more seconds end it.
		Do ("wait 78");
		Assert.False (Shows ("texture gameOverText"));
		Do ("wait 2");
		Assert.True (Shows ("texture gameOverText") && Shows ("button restartStyle") && Shows ("button mainMenuStyle"));
		// After a restart, one Rabbit destroyed still leaves the level running, and a second ends
		// it.
		Do ("click restartStyle", "destroy Rabbit");
		Assert.True (Shows ("label 剩余时间: 80"));
		Do ("destroy Rabbit");
		Assert.True (Shows ("texture gameOverText"));
		Do ("click mainMenuStyle");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void DinoModeOneEndsByTheHealthBarAndModeTwoByTime () {
		Hunt (true);
		// The mode is set after the level loaded, so mode 1's health bar runs without a clock
		// through 100 seconds.
		PlayerPrefs.SetInt ("Mode", 1);
		Do ("wait 100");
		Assert.True (Shows ("texture healthBarText"));
		Assert.DoesNotContain (PlayerLoop.Drawn, drawn => drawn.StartsWith ("label Time Left"));
		// A negative health bar width ends mode 1 on the next frame.
		GameObject.Find ("DinoMaster").GetComponent<LevelCmpltGmOverDino> ().healthR.width = -1;
		Do ("wait 0.125");
		Assert.True (Shows ("texture gameOverText"));

		PlayerPrefs.SetInt ("Mode", 2);
		// Restart loads the level again and reads mode 2: a 90-second clock and no health bar.
		Do ("click restartStyle");
		Assert.True (Shows ("label Time Left: 90"));
		Assert.False (Shows ("texture healthBarText"));
		Do ("wait 88");
		Assert.False (Shows ("texture gameOverText"));
		Do ("wait 2");
		Assert.True (Shows ("texture gameOverText"));
	}
}
