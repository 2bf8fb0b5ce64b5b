/*
 * Holds game state shared between scenes in one lazily created instance: scenes write flags and
 * choices into it and later scenes read them. Because the instance is held in a static field
 * rather than on a scene object, it survives scene loads.
 */
using UnityEngine;

public class GameManager
{

	private static GameManager instance;
	public bool check;
	public bool b_FlavourCollection;

	public bool b_isConeSelect;
	public bool b_smilesSelect;
	public bool b_ToppingSelect;
	public bool b_AddonsSelect;
	public bool b_SmilesSelected;
	public bool b_toppingSelected;
	public bool b_addonsSelected;


	/// <summary>
	/// These are the values before any choice is made; SelectionBtn overwrites the flavour value.
	/// </summary>
	public int i_flavourSelect = 2;
	public int i_conSelect = 3;

	public bool flour;
	public bool cheese;
	public bool plate;
	public bool egg;
	public bool salt;
	public bool pepper;
	public bool mixer;
	public bool bowl;
	public bool plates;
	public bool chocolate;
	public bool redchilli;
	public bool pan;
	public bool redcapsicum;
	public bool capsicum;
	public bool onion;
	public bool cucumber;
	public bool tomato;
	public bool mix;
	public bool allobjects;
	public bool plate1;
	public bool plate2;
	public bool plate3;
	public bool plate4;
	public bool plate5;
	public bool plate6;
	public bool allplate;





	/// <summary>
	/// The constructor is private, so Instance is the only way to get an object.
	/// </summary>
	private GameManager ()
	{

	}

	public static GameManager Instance {

		get {
			if (instance == null) {
				instance = new GameManager ();
			}

			return instance;
		}
	}

}
