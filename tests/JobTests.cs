/*
 * Plays the game through Program's command interface and checks what each scene draws, which scene
 * is loaded, and what PlayerPrefs and components hold afterwards. Play wraps Program: Begin clears
 * the saved PlayerPrefs before starting, Do feeds command lines, and Hunt walks from the start to
 * scene "1". Program.Do's returned report is dropped, so Shows checks only the last frame's Drawn.
 * Tests share the engine's static state, so each one starts a new run before asserting.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the game from the start through the scenes that example/ builds.
static class Play {
	public static string Scene { get { return Application.loadedLevelName; } }

	// A new player: no saved PlayerPrefs.
	public static void Begin (bool dino = false) {
		// Removes the saved PlayerPrefs so the run starts as a first launch; File.Delete does not
		// throw when the file is absent.
		File.Delete ("PlayerPrefs.txt");
		Program.Begin (dino);
	}

	public static void Do (params string[] lines) {
		foreach (string line in lines) {
			Program.Do (line);
		}
	}

	/// <summary>
	/// Matches one exact drawn line from the last frame only; sounds from earlier frames of a
	/// command are in Program.Do's report, not in Drawn.
	/// </summary>
	public static bool Shows (string drawn) {
		return PlayerLoop.Drawn.Contains (drawn);
	}

	// From the start to the first animal's first level.
	public static void Hunt (bool dino = false) {
		Begin (dino);
		// Four seconds passes the health advisory (see the first test), then play, hunt and the
		// first goat level load scene "1".
		Do ("wait 4", "click playStyle", "click huntTex", "click GL1Tex");
	}
}

// One test a job of ../shared/JOBS.md.
public class JobTests {
	[Fact]
	public void HealthAdvisoryGivesWayToTheMenuAfterFourSeconds () {
		Begin ();
		// Still on Health at 3.5 seconds; the extra 0.5 seconds crosses the four-second mark into
		// Menu.
		Do ("wait 3.5");
		Assert.Equal ("Health", Scene);
		Do ("wait 0.5");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void MenuMusicSwitchesOffAndOnAndStaysAsSetOnTheNextRun () {
		Begin ();
		Do ("wait 4");
		Assert.Equal ("True", PlayerPrefs.GetString ("SoundOn"));
		Assert.Equal ("True", PlayerPrefs.GetString ("MusicOn"));
		Do ("click musicOnStyle");
		Assert.True (Shows ("button musicOffStyle"));
		Assert.Equal (0, AudioListener.volume);
		Assert.False (GameObject.Find ("Menu").GetComponent<AudioSource> ().enabled);

		// Restarts without Begin's delete, so the saved "False" for MusicOn must survive into the
		// new run.
		Program.Begin (false);
		Do ("wait 4");
		Assert.Equal ("False", PlayerPrefs.GetString ("MusicOn"));
		Do ("click musicOffStyle");
		Assert.True (Shows ("button musicOnStyle"));
		Assert.Equal (1, AudioListener.volume);
		Assert.True (GameObject.Find ("Menu").GetComponent<AudioSource> ().enabled);
	}

	[Fact]
	public void MenuPlayLoadsTheSelection () {
		Begin ();
		Do ("wait 4", "click playStyle");
		Assert.Equal ("selection", Scene);
	}

	[Fact]
	public void MenuEscapeAsksToExit () {
		Begin ();
		Do ("wait 4", "key Escape");
		Assert.True (Shows ("button YesStyel") && Shows ("button noStyle"));
		Assert.False (Shows ("button playStyle"));
		Do ("click noStyle");
		Assert.True (Shows ("button playStyle"));
		Do ("key Escape", "click YesStyel");
		// Choosing yes on the exit dialog sets PlayerLoop.Quit, which also stops Program's frame
		// loop.
		Assert.True (PlayerLoop.Quit);
	}

	[Fact]
	public void AnimalChoiceShowsTheModelAndTheCameraGoesToIt () {
		Begin ();
		Do ("wait 4", "click playStyle");
		Assert.True (Shows ("sound GoatSound"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Enemy"));
		Do ("wait 1");
		Assert.False (Shows ("sound GoatSound"));
		// Clicks and runs a single frame directly instead of Program.Do's two, so the Drawn that
		// Shows reads is the frame right after the click.
		PlayerLoop.Click ("nextText");
		PlayerLoop.Frame ();
		Assert.True (Shows ("sound PigSound"));
		Do ("wait 10");
		Assert.False (Shows ("sound PigSound"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Enemy"));
		Assert.Null (GameObject.Find ("Goat"));
		Transform camera = GameObject.Find ("Main Camera").transform;
		Vector3 toPig = GameObject.Find ("Pig").transform.position - camera.position;
		// After ten seconds the camera has stopped between 3.875 and 4 units from the pig.
		Assert.InRange (Vector3.Distance (toPig, Vector3.zero), 3.875f, 4f);
		// The camera's yaw must face the pig: for toPig = (4, 0, 4), atan2(4, 4) gives 45 degrees,
		// within 0.5.
		Assert.Equal (Math.Atan2 (toPig.x, toPig.z) * 180 / Math.PI, camera.eulerAngles.y, 0.5);
		Do ("click menuTex");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void LevelChoiceShowsTheOpenLevelAndTheLocks () {
		Begin ();
		Do ("wait 4", "click playStyle", "click huntTex");
		Assert.True (Shows ("texture mainBg1Tex") && Shows ("button GL1Tex"));
		// Only the first level is open on a new player; levels 2 to 6 draw a lock texture and no
		// button.
		for (int level = 2; level <= 6; level++) {
			Assert.True (Shows ("texture lockTex" + level));
			Assert.False (Shows ("button GL" + level + "Tex"));
		}
		Do ("click BackTex");
		Assert.True (Shows ("button nextText"));
		Do ("click huntTex", "click GL1Tex");
		Assert.Equal ("1", Scene);
	}

	[Fact]
	public void SelectionEscapeAsksToExit () {
		Begin ();
		Do ("wait 4", "click playStyle", "key Escape");
		Assert.True (Shows ("button yesTex") && Shows ("button noTex"));
		Do ("click noTex");
		Assert.Equal ("selection", Scene);
		Assert.True (Shows ("button nextText"));
		Do ("key Escape", "click yesTex");
		Assert.True (PlayerLoop.Quit);
	}

	[Fact]
	public void HuntingLevelSpawnsTheAnimalsAndShowsTheHud () {
		Hunt ();
		Assert.Equal ("1", Scene);
		GameObject[] goats = GameObject.FindGameObjectsWithTag ("G");
		Assert.Equal (2, goats.Length);
		for (int i = 0; i < goats.Length; i++) {
			// Goat i sits one unit along x from spawnpoint i+1; the vectors are compared as their
			// formatted strings, which also fixes the order FindGameObjectsWithTag returns.
			Assert.Equal ((GameObject.Find ("spawnpoint_" + (i + 1)).transform.position + new Vector3 (1, 0, 0)).ToString (), goats[i].transform.position.ToString ());
		}
		Assert.True (Shows ("label 剩余时间: 80") && Shows ("label 剩余山羊: 2"));
	}

	[Fact]
	public void PauseStopsTimeAndResumesRestartsOrLeaves () {
		Hunt ();
		Do ("wait 2");
		LevelCompeletedOrGameOver levelEnd = GameObject.Find ("GameMaster").GetComponent<LevelCompeletedOrGameOver> ();
		float before = levelEnd.TotalTime;
		Do ("click pauseStyle");
		Assert.True (Shows ("button ResumeStyle") && Shows ("button RestartStyel") && Shows ("button MainMenuStyel"));
		Assert.False (GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled);
		Assert.False (GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled);
		Do ("wait 10", "click ResumeStyle");
		// Ten paused seconds must not run the level clock down; at most half a second may pass
		// across the frames before the pause and after the resume.
		Assert.InRange (levelEnd.TotalTime, before - 0.5f, before);
		Assert.True (GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled);
		Assert.True (GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled);
		Do ("wait 5", "click pauseStyle", "click RestartStyel");
		// Restart resets the level timer to its full 80.
		Assert.True (Shows ("label 剩余时间: 80"));
		Do ("click pauseStyle", "click MainMenuStyel");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void LevelEscapeAsksToExitAndNoResumes () {
		Hunt ();
		Do ("key Escape");
		Assert.True (Shows ("button YesStyel") && Shows ("button noStyle"));
		// The exit dialog stops time, and "no" sets timeScale back to 1.
		Assert.Equal (0, Time.timeScale);
		Do ("click noStyle");
		Assert.True (Shows ("label 剩余山羊: 2"));
		Assert.Equal (1, Time.timeScale);
		// A second Escape closes the dialog, which must re-enable the map camera, the player
		// controller and the level audio.
		Do ("key Escape", "key Escape");
		Assert.True (Shows ("label 剩余山羊: 2"));
		Assert.True (GameObject.Find ("MapCamera").GetComponent<Camera> ().enabled);
		Assert.True (GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled);
		Assert.True (GameObject.Find ("GameMaster").GetComponent<AudioSource> ().enabled);
		Do ("key Escape", "click YesStyel");
		Assert.True (PlayerLoop.Quit);
	}

	[Fact]
	public void LevelEndUnlocksTheNextLevelAndLoadsIt () {
		Hunt ();
		// Two destroys remove both goats of level 1, which completes it and stores GL2 = 1.
		Do ("destroy G", "destroy G");
		Assert.True (Shows ("texture levelcompletedText"));
		Assert.Equal (1, PlayerPrefs.GetInt ("GL2"));
		Do ("click nextLevelStyle");
		Assert.Equal ("2", Scene);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("G").Length);
		Do ("destroy G", "destroy G", "destroy G", "click mainMenuStyle1");
		Assert.Equal ("Menu", Scene);
	}

	[Fact]
	public void DinoLevelCountsItsDinosAndEnds () {
		Hunt (true);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("Dino").Length);
		Do ("destroy Dino");
		Assert.True (Shows ("label Dinos Left: 2"));
		Do ("click pauseStyle");
		Assert.True (Shows ("button ResumeStyle") && Shows ("button RestartStyel") && Shows ("button MainMenuStyel"));
		Do ("click ResumeStyle", "key Escape");
		Assert.True (Shows ("button YesStyel") && Shows ("button noStyle"));
		Do ("click noStyle");
		Assert.True (Shows ("label Dinos Left: 2"));
		Do ("key Escape", "key Escape");
		DinoMaster master = GameObject.Find ("DinoMaster").GetComponent<DinoMaster> ();
		Assert.True (master.player.activeInHierarchy && master.GetComponent<AudioSource> ().enabled);
		Do ("destroy Dino", "destroy Dino");
		Assert.True (Shows ("texture levelcompletedText"));
		// Dino levels unlock through the same GL2 key as the goat levels.
		Assert.Equal (1, PlayerPrefs.GetInt ("GL2"));
	}

	[Fact]
	public void MapCameraFollowsThePlayersPositionAndTurn () {
		Hunt ();
		Transform player = GameObject.Find ("Player").transform;
		player.position = new Vector3 (3, 1, -7);
		player.eulerAngles = new Vector3 (20, 30, 0);
		Do ("wait 0.125");
		Transform map = GameObject.Find ("MapCamera").transform;
		// The map camera copies the player's position exactly.
		Assert.Equal ("(3, 1, -7)", map.position.ToString ());
		// Only the yaw follows: the player's 20-degree pitch becomes 0 while 30 degrees of yaw
		// stay.
		Assert.Equal (0, map.eulerAngles.x, 0.01);
		Assert.Equal (30, map.eulerAngles.y, 0.01);
	}

	[Fact]
	public void BackButtonQuitsWhenNoAdIsShown () {
		Begin ();
		// Escape on the first scene quits at once, since StartAppWrapper.onBackPressed returns
		// false.
		Do ("key Escape");
		Assert.True (PlayerLoop.Quit);
	}

	[Fact]
	public void SpawnPointsDrawAYellowSphereInTheGizmoPass () {
		Hunt ();
		PlayerLoop.DrawGizmos ();
		for (int i = 1; i <= 10; i++) {
			// Each of the ten spawn points draws a sphere of radius 1 in yellow at its own
			// position, written with Color's and Vector3's own string formats.
			Assert.Contains ("sphere " + Color.yellow + " " + GameObject.Find ("spawnpoint_" + i).transform.position + " 1", PlayerLoop.Drawn);
		}
	}
}
