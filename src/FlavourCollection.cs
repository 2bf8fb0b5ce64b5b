/*
 * Runs the item-collecting scene. Start clears the seventeen item flags and the done latch in the
 * shared GameManager, sets each matching scene object pulsing, and marks the scene active. Update
 * checks the flags every frame and, once all are true, slides the next button in. When that slide
 * finishes it calls animate, which starts the button pulsing. next clears the active mark and
 * loads the following build scene.
 */
using UnityEngine;

public class FlavourCollection : MonoBehaviour
{

// Use this for initialization
	void Start ()
	{
	AdsHandler.Instance.ShowAdmobInterstitial ();
	// GameManager outlives scene loads, so flags left true by an earlier visit would pass Update's
	// check at once and show the next button immediately; clearing them here makes every visit
	// start from zero.
	GameManager.Instance.flour =false;
	GameManager.Instance.cheese =false;
	GameManager.Instance.plate = false;
	GameManager.Instance.egg = false;
	GameManager.Instance.pepper = false;
	GameManager.Instance.salt = false;
	GameManager.Instance.mixer = false;
	GameManager.Instance.bowl = false;
	GameManager.Instance.plates = false;
	GameManager.Instance.chocolate = false;
	GameManager.Instance.redchilli = false;
	GameManager.Instance.pan = false;
	GameManager.Instance.redcapsicum = false;
	GameManager.Instance.capsicum = false;
	GameManager.Instance.onion = false;
	GameManager.Instance.cucumber = false;
	GameManager.Instance.tomato = false;
	// allobjects is the one-shot latch that Update tests first; if it stayed true, the next button
	// would never move in.
	GameManager.Instance.allobjects = false;
	// Each ScaleBy shrinks the object to 0.85 of its size and ping-pongs it back without end; the
	// names must match scene objects exactly, because GameObject.Find looks them up by name.
	iTween.ScaleBy (GameObject.Find ("flour"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("cheese"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("plate"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("egg"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("salt"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("pepper"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("mixer"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("bowl"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("plates"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("chocolate"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("redchilli"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("pan"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("redcapsicum"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("capsicum"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("cucumber"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("onion"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	iTween.ScaleBy (GameObject.Find ("tomato"), iTween.Hash ("x", 0.85, "y", 0.85, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	// Stays raised while this scene runs; next lowers it before leaving.
	GameManager.Instance.b_FlavourCollection = true;
	}
	
// Update is called once per frame
	void Update ()
	{
	// Testing allobjects first short-circuits the long check once the latch is set, and the latch
	// stops the move from restarting every frame; with sixteen of seventeen flags true, nothing
	// happens.
	if (GameManager.Instance.allobjects==false && GameManager.Instance.flour && GameManager.Instance.cheese && GameManager.Instance.plate && GameManager.Instance.egg && GameManager.Instance.salt && GameManager.Instance.pepper && GameManager.Instance.mixer && GameManager.Instance.bowl && GameManager.Instance.plates && GameManager.Instance.chocolate && GameManager.Instance.redchilli && GameManager.Instance.pan && GameManager.Instance.redcapsicum && GameManager.Instance.capsicum && GameManager.Instance.onion && GameManager.Instance.cucumber && GameManager.Instance.tomato) {
		GameManager.Instance.allobjects=true;
			// Slides next to x 3.66 once; iTween then calls animate on this object by name, so
			// renaming animate would stop the pulse.
			iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.66, "looptype", iTween.LoopType.none, "easetype", iTween.EaseType.linear, "oncomplete", "animate", "oncompletetarget",gameObject));
		}
	}
	void next ()
	{
	GameManager.Instance.b_FlavourCollection=false;
	// Loads by build index, so the scene that follows must come directly after this one in the
	// build order.
	Application.LoadLevel (Application.loadedLevel + 1);
	}
	void animate ()
	{
	iTween.ScaleBy (GameObject.Find ("next"), iTween.Hash ("x", 0.9, "y", 0.9, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget",gameObject));
	}
}
