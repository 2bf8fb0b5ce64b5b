// The engine's scenes, which are not written: each scene of the build order made in code from
// blank placeholder objects, named as the scripts look them up, with the components and the
// public fields that the editor would set. Spots are the ones the scripts use; x 6 is off screen.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The array index is the build index that Engine.Begin and Application.LoadLevel use, 0 for
	/// the main menu up to 7 for Finish; any other index throws.
	/// </summary>
	static readonly Action[] levels = { MainMenu, Selection, Ingredients, Mixing, Rolling, Toppings, OvenScene, Finish };

	public static void Build (int level)
	{
		levels [level] ();
	}

	static void MainMenu ()
	{
		// Each menu button sends its message to this object when tapped.
		GameObject menu = Make ("mainmenu", 0, 0, typeof(mainmenu));
		Button ("play", 0, 0, menu, "play");
		Button ("rate", -2, -1.5f, menu, "rate");
		Button ("more", 2, -1.5f, menu, "more");
		// Engine.Load keeps objects added through DontDestroyOnLoad, so a return to scene 0 builds
		// a new SoundController beside any kept one.
		Make ("SoundController", 0, 0, typeof(SoundController));
	}

	static void Selection ()
	{
		// "SelectionSceen" carries the script, while "SelectionScreen" is a separate panel made at
		// y 10, above the view.
		Make ("SelectionSceen", 0, 0, typeof(SelectionSceen));
		Make ("Car", -6, -2);
		Make ("tyer1", -6.5f, -2.5f);
		Make ("tyer2", -5.5f, -2.5f);
		Make ("SelectionScreen", 0, 10);
	}

	static void Ingredients ()
	{
		// Seventeen draggable items, each made at its shelf spot; the tests expect an item dropped
		// off the counter to come back here.
		GameObject collection = Make ("FlavourCollection", 0, 0, typeof(FlavourCollection));
		Make ("flour", 1.4f, 1.4f, typeof(tk2dSprite), typeof(Drag));
		Make ("cheese", 2.7f, 1.4f, typeof(tk2dSprite), typeof(Drag));
		Make ("plate", 3.8f, 1.4f, typeof(tk2dSprite), typeof(Drag));
		Make ("egg", 1.6f, 0.58f, typeof(tk2dSprite), typeof(Drag));
		Make ("salt", 2.52f, 0.6f, typeof(tk2dSprite), typeof(Drag));
		Make ("pepper", 3.64f, 0.6f, typeof(tk2dSprite), typeof(Drag));
		Make ("mixer", 1.51f, 0, typeof(tk2dSprite), typeof(Drag));
		Make ("bowl", 2.57f, -0.09f, typeof(tk2dSprite), typeof(Drag));
		Make ("plates", 3.61f, -0.03f, typeof(tk2dSprite), typeof(Drag));
		Make ("chocolate", 1.38f, -0.7f, typeof(tk2dSprite), typeof(Drag));
		Make ("redchilli", 2.37f, -0.76f, typeof(tk2dSprite), typeof(Drag));
		Make ("pan", 3.51f, -0.86f, typeof(tk2dSprite), typeof(Drag));
		Make ("redcapsicum", 0.9f, -1.41f, typeof(tk2dSprite), typeof(Drag));
		Make ("capsicum", 1.73f, -1.47f, typeof(tk2dSprite), typeof(Drag));
		Make ("onion", 2.24f, -1.51f, typeof(tk2dSprite), typeof(Drag));
		Make ("cucumber", 2.81f, -1.63f, typeof(tk2dSprite), typeof(Drag));
		Make ("tomato", 3.67f, -1.65f, typeof(tk2dSprite), typeof(Drag));
		// Played as "sound click plays", since AudioSource prints its object's name.
		Make ("click", 0, 0, typeof(AudioSource));
		Button ("next", 6, -2, collection, "next");
	}

	static void Mixing ()
	{
		// Fields set here are in place before Start, which only the first Frame calls.
		Making making = Make ("Making", 0, 0, typeof(Making)).GetComponent<Making> ();
		// Hidden objects are inactive, so GameObject.Find skips them and only these fields reach
		// them.
		making.flourparticle2 = Hidden ("flourparticle2");
		making.mixer1 = Hidden ("mixer1");
		making.water = Hidden ("water");
		Make ("cheese1", -1.13f, 0, typeof(tk2dSprite), typeof(Drag));
		Make ("cheese2", -0.58f, 0, typeof(tk2dSprite));
		Make ("flour1", -2.42f, -0.47f, typeof(tk2dSprite));
		Make ("jug", 2.87f, 0, typeof(tk2dSprite), typeof(tk2dSpriteAnimator));
		Make ("mixer2", 3.68f, -0.49f, typeof(tk2dSprite));
		Make ("flourparticle", 1.3f, 1, typeof(ParticleSystem), typeof(Renderer));
		// The mix starts fully transparent.
		Make ("mix", 1.3f, -0.2f, typeof(tk2dSprite)).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// In this scene "salt" is a sound, not a draggable item.
		Make ("salt", 0, 0, typeof(AudioSource));
		Make ("watersound", 0, 0, typeof(AudioSource));
		Make ("mixsound", 0, 0, typeof(AudioSource));
		Make ("click", 0, 0, typeof(AudioSource));
		Button ("nextbutton", 6, -2, making.gameObject, "next");
	}

	static void Rolling ()
	{
		GameObject dough = Make ("Dough", 0, 0, typeof(Dough));
		Make ("roller", 0, -2.61f, typeof(tk2dSprite), typeof(Drag));
		Make ("doug", 0, -0.8f).transform.localScale = new Vector3 (0.7f, 0.7f, 1);
		Make ("click", 0, 0, typeof(AudioSource));
		Button ("next", 6, -2, dough, "next");
	}

	static void Toppings ()
	{
		Topping topping = Make ("Topping", 0, 0, typeof(Topping)).GetComponent<Topping> ();
		// Worked: i from 1 to 6 gives x -3, -1.8, -0.6, 0.6, 1.8 and 3, with messages
		// "plate1button" to "plate6button".
		for (int i = 1; i <= 6; i++)
			Button ("plate" + i, i * 1.2f - 4.2f, 0, topping.gameObject, "plate" + i + "button");
		topping.plate1top = Hidden ("plate1top");
		topping.plate2top = Hidden ("plate2top");
		topping.plate3top = Hidden ("plate3top");
		topping.plate4top = Hidden ("plate4top");
		topping.plate5top = Hidden ("plate5top");
		topping.plate6top = Hidden ("plate6top");
		// A plain "nextbutton" and the "next" button stand at the same off-screen spot.
		Make ("nextbutton", 6, -2);
		Button ("next", 6, -2, topping.gameObject, "next");
	}

	static void OvenScene ()
	{
		Oven oven = Make ("Oven", 0, 0, typeof(Oven)).GetComponent<Oven> ();
		oven.on = Hidden ("on");
		Button ("ovendoor", 1.3f, 0, oven.gameObject, "opendoor");
		Make ("pizzamake", -1.64f, -0.528f, typeof(tk2dSprite));
		Make ("ovenclock", 0, 0, typeof(AudioSource));
		Make ("click", 0, 0, typeof(AudioSource));
		Button ("nextbutton", 6, -2, oven.gameObject, "next");
	}

	static void Finish ()
	{
		// The tests expect copies of DepthMask named "DepthMask(Clone)".
		GameObject final = Make ("Final", 0, 0, typeof(Final));
		Button ("home", -1, -3.5f, final, "home");
		Button ("replay", 1, -3.5f, final, "replay");
		Make ("DepthMask", 0, 6);
	}

	/// <summary>
	/// Components are added in the given order, each after any types that its RequireComponent
	/// attributes name.
	/// </summary>
	static GameObject Make (string name, float x, float y, params Type[] components)
	{
		GameObject placeholder = new GameObject (name);
		placeholder.transform.position = new Vector3 (x, y, 0);
		foreach (Type component in components)
			placeholder.AddComponent (component);
		return placeholder;
	}

	static GameObject Hidden (string name)
	{
		GameObject placeholder = new GameObject (name);
		placeholder.SetActive (false);
		return placeholder;
	}

	/// <summary>
	/// The tk2dButton sends the message to target on the frame the pointer is released on it, while
	/// the button is enabled.
	/// </summary>
	static void Button (string name, float x, float y, GameObject target, string message)
	{
		tk2dButton button = Make (name, x, y, typeof(tk2dButton)).GetComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
	}
}
