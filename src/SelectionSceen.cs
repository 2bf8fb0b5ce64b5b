/*
 * Selection scene: a car drives in and then the menu panel drops into view. A button's number is
 * stored in GameManager before the next scene loads, and Escape goes back one scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class SelectionSceen : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	iTween.MoveTo (GameObject.Find ("Car"), iTween.Hash ("x", 0.3457403f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "SelectionMenu", "oncompletetarget", gameObject));
	// In iTween a z of 1 is one full turn, run over the same 3 seconds as the drive, so the wheels
	// stop turning when the car stops.
	iTween.RotateBy( GameObject.Find ("tyer1" ), iTween.Hash ("z", 1, "time", 3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
	iTween.RotateBy( GameObject.Find ("tyer2" ), iTween.Hash ("z", 1, "time", 3f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.none));
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Escape))
			{
				Application.LoadLevel(Application.loadedLevel-1);
			}
	}
	void SelectionMenu ()
	{
	iTween.MoveTo (GameObject.Find ("SelectionScreen" ), iTween.Hash ("y", 0.0f, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce));

	}
		void SelectionBtn (int select)
		{
		GameManager.Instance.i_flavourSelect = select;
		Application.LoadLevel (Application.loadedLevel + 1);
		}
}
