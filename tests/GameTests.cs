/*
 * Each test plays the game through Program.Act with the same typed actions as the console, then
 * checks transforms, sprites, GameManager fields, Application.loadedLevel and the printed lines.
 * The constructor points Console output at a fresh StringWriter and Engine.buildScene at
 * Scenes.Build, and each test calls Engine.Begin to start from one scene. Begin clears the
 * objects, keys and any pending load, but it touches neither GameManager.Instance nor
 * AdsHandler.Instance, so those carry over between tests. Each frame is 1/60 s, so "wait 60" runs
 * one second of tweens.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// GameManager and the engine stand-in are static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test for each step of the game, then the rules they rest on: each through the scenes as the
// start builds them and the start's typed actions.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so Printed sees only this test's lines.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	public GameTests ()
	{
		// Console.SetOut is global, which is why tests run one at a time.
		Console.SetOut (output);
		Engine.buildScene = Scenes.Build;
	}

	/// <summary>
	/// Unlike Main, exceptions are not caught here, so a bad action fails the test.
	/// </summary>
	static void Play (params string[] actions)
	{
		foreach (string action in actions)
			Program.Act (action);
	}

	static Transform At (string name)
	{
		// Finds active objects only, so an inactive or missing name throws NullReferenceException.
		return GameObject.Find (name).transform;
	}

	static void Near (float expected, float actual)
	{
		Assert.Equal (expected, actual, 0.001f);
	}

	void Printed (string line)
	{
		// The appended newline means the text must end a line.
		Assert.Contains (line + Environment.NewLine, output.ToString ());
	}

	[Fact]
	public void MainMenuLoadsTheAdPulsesAndAnswersEachButton ()
	{
		Engine.Begin (0);
		// Neither "rate" nor "more" loads a scene, so the menu is still up for the next checks.
		Play ("wait 20", "tap rate", "tap more");
		Printed ("ad: interstitial loaded");
		Assert.True (At ("play").localScale.x > 1 && At ("rate").localScale.x < 1 && At ("more").localScale.x < 1);
		Printed ("open URL https://play.google.com/store/apps/details?id=com.example.pizza.maker.cooking");
		Printed ("open URL https://play.google.com/store/apps/developer?id=ExampleStudio");
		Play ("key escape");
		// Begin resets quit, so the menu can be started again after Escape.
		Assert.True (Engine.quit);
		Engine.Begin (0);
		Play ("tap play");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SelectionDrivesTheCarThenDropsThePanelAndStoresTheFlavour ()
	{
		Engine.Begin (1);
		// 90 frames are 1.5 s.
		Play ("wait 90");
		Near (-2.8271f, At ("Car").position.x);
		Play ("wait 90");
		Near (0.3457403f, At ("Car").position.x);
		Near (360, At ("tyer1").eulerAngles.z);
		Near (360, At ("tyer2").eulerAngles.z);
		Near (10, At ("SelectionScreen").position.y);
		Play ("wait 60");
		Near (0, At ("SelectionScreen").position.y);
		// The send passes 4 as an int, and the load it asks for is carried out at the end of that
		// same frame, so loadedLevel is 2 at once.
		Play ("send SelectionSceen SelectionBtn 4");
		Assert.Equal (4, GameManager.Instance.i_flavourSelect);
		Assert.Equal (2, Application.loadedLevel);
		Engine.Begin (1);
		Play ("key escape");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void IngredientsSnapIntoTheCounterAndOpenTheNextStep ()
	{
		Engine.Begin (0);
		// Starting from the menu gives AdsHandler the interstitial that scene 0 loads, and the
		// first frame of scene 2 runs Start before OnMouseDown reaches the flour.
		Play ("tap play", "send SelectionSceen SelectionBtn 1", "press flour");
		Printed ("ad: interstitial shown");
		GameObject flour = GameObject.Find ("flour");
		Assert.Equal (30, flour.GetComponent<tk2dSprite> ().SortingOrder);
		Printed ("sound click plays");
		Assert.False (Screen.showCursor);
		// "move" runs a drag frame at the drop point before "release" sends OnMouseUp.
		Play ("move -1.5 -1.5", "release");
		Near (-2.3f, flour.transform.position.x);
		Near (-1.7436146f, flour.transform.position.y);
		Assert.Equal (4, flour.GetComponent<tk2dSprite> ().SortingOrder);
		Assert.True (GameManager.Instance.flour);
		Assert.Null (flour.GetComponent<Drag> ());
		Assert.True (Screen.showCursor);
		float scale = flour.transform.localScale.x;
		// The other sixteen items are dropped at the same point, and flour's scale is expected to
		// stay as it was.
		foreach (string item in new[] { "cheese", "plate", "egg", "salt", "pepper", "mixer", "bowl", "plates", "chocolate", "redchilli", "pan", "redcapsicum", "capsicum", "onion", "cucumber", "tomato" })
			Play ("press " + item, "move -1.5 -1.5", "release");
		Assert.Equal (scale, flour.transform.localScale.x);
		Play ("wait 60");
		Near (3.66f, At ("next").position.x);
		Play ("wait 10");
		Assert.True (At ("next").localScale.x < 1);
		Play ("tap next");
		Assert.False (GameManager.Instance.b_FlavourCollection);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void MixingRunsFromTheCheeseToTheOpaqueMix ()
	{
		Engine.Begin (3);
		Assert.Null (GameObject.Find ("cheese2").GetComponent<Drag> ());
		// cheese2 starts without Drag and is pressed only after cheese1 has been dropped.
		Play ("press cheese1", "move 1.2 -0.2", "release", "press cheese2", "move 1.2 -0.2", "release", "press flour1", "move 1.2 0.9", "release");
		Printed ("particles flourparticle play");
		Printed ("sound salt plays");
		Play ("wait 170", "press jug", "move 1.2 0.9", "release");
		Near (-9, At ("flour1").position.x);
		Assert.True (GameObject.Find ("jug").GetComponent<tk2dSpriteAnimator> ().Playing);
		Printed ("sound watersound plays");
		Play ("wait 110", "press mixer2", "move 0.5 -0.2", "release");
		Printed ("sound mixsound plays");
		Play ("wait 260");
		Assert.True (GameObject.Find ("mix").GetComponent<tk2dSprite> ().color.a >= 1);
		Near (3.67f, At ("nextbutton").position.x);
		Near (8, At ("mixer1").position.x);
		Play ("tap nextbutton");
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void RollingGrowsTheDoughUntilItIsReady ()
	{
		Engine.Begin (4);
		// The roller stays held, so each of the 9 frames sends it OnMouseDrag.
		Play ("press roller", "move 0 -0.8", "wait 9");
		Near (0.75f, At ("doug").localScale.x);
		Play ("wait 15");
		Assert.True (At ("doug").localScale.x >= 0.8f);
		Assert.Null (GameObject.Find ("roller").GetComponent<Drag> ());
		Play ("wait 60", "release");
		Near (3.88f, At ("next").position.x);
		Near (-0.8f, At ("roller").position.y);
		Play ("tap next");
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void ToppingsEachPlateOnceThenNext ()
	{
		Engine.Begin (5);
		Topping topping = GameObject.Find ("Topping").GetComponent<Topping> ();
		Play ("wait 10", "tap plate1");
		float scale = At ("plate1").localScale.x;
		Assert.True (scale < 1);
		Play ("wait 10");
		Assert.Equal (scale, At ("plate1").localScale.x);
		Assert.True (topping.plate1top.activeSelf);
		Assert.False (GameObject.Find ("plate1").GetComponent<tk2dButton> ().enabled);
		// Five plates leave the next button off screen at x 6; only the sixth brings it in.
		Play ("tap plate2", "tap plate3", "tap plate4", "tap plate5", "wait 60");
		Near (6, At ("nextbutton").position.x);
		Play ("tap plate6", "wait 60");
		Assert.True (topping.plate6top.activeSelf);
		Near (3.7f, At ("nextbutton").position.x);
		Play ("wait 10");
		Assert.True (At ("next").localScale.x < 1);
		Play ("tap next");
		Assert.Equal (6, Application.loadedLevel);
	}

	[Fact]
	public void OvenBakesThePizzaAndShowsNext ()
	{
		// AdsHandler shows an interstitial only if one was loaded since the last show, and one
		// frame of scene 3 runs before the oven.
		Engine.Begin (3);
		Play ("wait 1");
		Engine.Begin (6);
		Oven oven = GameObject.Find ("Oven").GetComponent<Oven> ();
		Play ("wait 10");
		Printed ("ad: interstitial shown");
		Assert.True (At ("ovendoor").localScale.x < 1);
		Play ("tap ovendoor", "wait 60", "tap ovendoor", "wait 60");
		Near (-1.6f, At ("ovendoor").position.y);
		// Exactly one Drag is expected after the two taps, not one per tap.
		Assert.Single (GameObject.Find ("pizzamake").GetComponents<Drag> ());
		Play ("wait 10", "press pizzamake", "move 1.2 -0.2", "release");
		Assert.True (At ("pizzamake").localScale.x < 1);
		Near (2.3f, At ("pizzamake").position.x);
		Play ("wait 60");
		Near (0, At ("ovendoor").position.y);
		Assert.True (oven.on.activeSelf);
		Printed ("sound ovenclock plays");
		Play ("wait 180");
		Near (3.7f, At ("nextbutton").position.x);
		Assert.False (oven.on.activeSelf);
		Printed ("sound ovenclock stops");
		Play ("tap nextbutton");
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void FinishShowsTheAdsPlacesMasksAndGoesHomeOrAgain ()
	{
		Engine.Begin (7);
		Play ("wait 10");
		Printed ("ad: Chartboost shown");
		Printed ("ad: interstitial loaded");
		Assert.True (At ("home").localScale.x < 1 && At ("replay").localScale.x < 1);
		// Called directly; Instantiate names the copy with a "(Clone)" suffix.
		GameObject.Find ("Final").GetComponent<Final> ().AddMask (0.5f, -1);
		Near (0.5f, At ("DepthMask(Clone)").position.x);
		Near (-1, At ("DepthMask(Clone)").position.y);
		Play ("tap replay");
		Assert.Equal (1, Application.loadedLevel);
		Engine.Begin (7);
		Play ("tap home");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void SoundControllerStaysThroughSceneLoads ()
	{
		Engine.Begin (0);
		GameObject sound = GameObject.Find ("SoundController");
		// The SoundController kept from scene 0 rides through every later load, while the "key
		// escape" return to the menu builds a second one; the test expects only the kept object to
		// be left.
		Play ("tap play", "key escape", "wait 1", "tap play", "send SelectionSceen SelectionBtn 1");
		Assert.Same (sound, Assert.Single (Engine.Objects, o => o.name == "SoundController"));
	}

	[Fact]
	public void DragRaisesItsEventsOnPressMoveAndRelease ()
	{
		Engine.Begin (2);
		Drag drag = GameObject.Find ("egg").GetComponent<Drag> ();
		int down = 0, moves = 0, up = 0;
		drag.ActionDownEvent += () => down++;
		drag.ActionMoveEvent += () => moves++;
		drag.ActionUpEvent += () => up++;
		// Worked: the press frame gives 1 down, the move frame and the 2 waits give 3 drag frames,
		// and the release frame sends only OnMouseUp, giving (1, 3, 1).
		Play ("press egg", "move 3 3", "wait 2", "release");
		Assert.Equal ((1, 3, 1), (down, moves, up));
	}

	[Fact]
	public void ItemReleasedOutsideOrOnTheEdgeGoesBackToItsShelf ()
	{
		Engine.Begin (2);
		// Each move runs a frame, so the onion gets two drags before its release.
		Play ("press egg", "move 3 3", "release", "press onion", "move -0.52 -1.5", "move -1.5 -0.97", "release");
		Near (1.6f, At ("egg").position.x);
		Near (0.58f, At ("egg").position.y);
		Near (2.24f, At ("onion").position.x);
		Assert.True (Screen.showCursor);
		Assert.False (GameManager.Instance.egg || GameManager.Instance.onion);
		Assert.NotNull (GameObject.Find ("onion").GetComponent<Drag> ());
	}

	[Fact]
	public void RollerReleasedEarlyGoesBack ()
	{
		Engine.Begin (4);
		// Releasing after only 5 frames is expected to send the roller back to its start spot and
		// keep the next button off screen.
		Play ("press roller", "move 0 -0.8", "wait 5", "release", "wait 60");
		Near (0, At ("roller").position.x);
		Near (-2.61f, At ("roller").position.y);
		Assert.True (At ("doug").localScale.x < 0.8f);
		Near (6, At ("next").position.x);
	}

	[Fact]
	public void FlagsFromAnEarlierVisitAreCleared ()
	{
		// Begin leaves GameManager alone, so any clearing comes from the scene's own first frame.
		GameManager.Instance.tomato = GameManager.Instance.allobjects = true;
		Engine.Begin (2);
		Play ("wait 1");
		Assert.False (GameManager.Instance.tomato || GameManager.Instance.allobjects);
		GameManager.Instance.plate6 = GameManager.Instance.allplate = true;
		Engine.Begin (5);
		Play ("wait 1");
		Assert.False (GameManager.Instance.plate6 || GameManager.Instance.allplate);
	}

	[Fact]
	public void AddMaskIgnoresPointsOutsideItsRectangle ()
	{
		Engine.Begin (7);
		Final final = GameObject.Find ("Final").GetComponent<Final> ();
		// Each point lies just outside the rectangle, so no DepthMask copy should appear.
		final.AddMask (1.3f, -1);
		final.AddMask (0, -0.48f);
		final.AddMask (-1.36f, -1);
		final.AddMask (0, -2.989f);
		Assert.Null (GameObject.Find ("DepthMask(Clone)"));
	}
}
