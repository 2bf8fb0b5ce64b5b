/*
 * Runs the topping scene. Six plates pulse, and each plate's button handler shows that plate's
 * topping, disables and stills the plate, and sets its flag on GameManager.Instance. Update polls
 * the six flags and, once all are set, slides in the next button a single time, with the allplate
 * flag guarding against repeats. scalenext then pulses the object named next, and next() moves to
 * the following scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Topping : MonoBehaviour {
	public GameObject plate1top;
	public GameObject plate2top;
	public GameObject plate3top;
	public GameObject plate4top;
	public GameObject plate5top;
	public GameObject plate6top;
	// Use this for initialization
	void Start () {
		// Buttons are enabled and all seven flags cleared here, so each plate counts only after
		// being tapped in this scene.
		GameObject.Find ("plate1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("plate2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("plate3").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("plate4").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("plate5").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("plate6").GetComponent<tk2dButton>().enabled = true;
		GameManager.Instance.plate1 = false;
		GameManager.Instance.plate2 =false ;
		GameManager.Instance.plate3 =false ;
		GameManager.Instance.plate4 =false ;
		GameManager.Instance.plate5 =false ;
		GameManager.Instance.plate6 =false ;
		GameManager.Instance.allplate = false;

		
	
	
		iTween.ScaleBy (GameObject.Find ("plate1"), iTween.Hash ("x",0.9, "y", 0.9,"looptype", iTween.LoopType.pingPong ,"easetype",iTween.EaseType.linear));
		iTween.ScaleBy (GameObject.Find ("plate2"), iTween.Hash ("x",0.9, "y", 0.9,"looptype", iTween.LoopType.pingPong ,"easetype",iTween.EaseType.linear));
		iTween.ScaleBy (GameObject.Find ("plate3"), iTween.Hash ("x",0.9, "y", 0.9,"looptype", iTween.LoopType.pingPong ,"easetype",iTween.EaseType.linear));
		iTween.ScaleBy (GameObject.Find ("plate4"), iTween.Hash ("x",0.9, "y", 0.9,"looptype", iTween.LoopType.pingPong ,"easetype",iTween.EaseType.linear));
		iTween.ScaleBy (GameObject.Find ("plate5"), iTween.Hash ("x",0.9, "y", 0.9,"looptype", iTween.LoopType.pingPong ,"easetype",iTween.EaseType.linear));
		iTween.ScaleBy (GameObject.Find ("plate6"), iTween.Hash ("x",0.9, "y", 0.9,"looptype", iTween.LoopType.pingPong ,"easetype",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
		// allplate is set as soon as the check passes, so the slide-in starts on one frame only;
		// without it a new MoveTo would be started every frame.
		if(!GameManager.Instance.allplate)
		{
			if(GameManager.Instance.plate1 &&GameManager.Instance.plate2 && GameManager.Instance.plate3 && GameManager.Instance.plate4 && GameManager.Instance.plate5&& GameManager.Instance.plate6)
			{
				GameManager.Instance.allplate = true;
				Debug.Log("in if condition");
				// Moves nextbutton to x 3.7 once; its arrival calls scalenext, which pulses the
				// object named next.
				iTween.MoveTo(GameObject.Find ("nextbutton"),iTween.Hash("x",3.7,"looptype", iTween.LoopType.none,"easetype" ,iTween.EaseType.linear,"oncomplete","scalenext","oncompletetarget",this.gameObject));
			}
		}
		
	}
	void plate1button()
	{
		plate1top.SetActive (true);
		// Disabling the button keeps a second tap from running this again; the other five handlers
		// follow the same steps for their own plate.
		GameObject.Find("plate1").GetComponent<tk2dButton>().enabled = false;
		// Stops the pulse started in Start.
		iTween.Stop (GameObject.Find ("plate1"));
		GameManager.Instance.plate1 = true;
		
		
		
	}
	void plate2button()
	{
		plate2top.SetActive (true);
		GameObject.Find("plate2").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop (GameObject.Find ("plate2"));
		GameManager.Instance.plate2 = true;
		
		
		
	}
	void plate3button()
	{
		plate3top.SetActive (true);
		GameObject.Find("plate3").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop (GameObject.Find ("plate3"));
		GameManager.Instance.plate3 = true;
		
		
		
	}
	void plate4button()
	{
		plate4top.SetActive (true);
		GameObject.Find("plate4").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop (GameObject.Find ("plate4"));
		GameManager.Instance.plate4 = true;
		
		
		
	}
	void plate5button()
	{
		plate5top.SetActive (true);
		GameObject.Find("plate5").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop (GameObject.Find ("plate5"));
		GameManager.Instance.plate5 = true;
		
		
		
	}
	void plate6button()
	{
		plate6top.SetActive (true);
		GameObject.Find("plate6").GetComponent<tk2dButton>().enabled = false;
		iTween.Stop (GameObject.Find ("plate6"));
		GameManager.Instance.plate6 = true;
		
		
		
	}
	void nextbutton()
	{
	    // Slides next to x 3.65, then scalenext starts its pulse.
	    iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("x",3.65,"looptype", iTween.LoopType.none,"easetype" ,iTween.EaseType.linear,"oncomplete","scalenext","oncompletetarget",this.gameObject));
	}
	void scalenext()
	{
		iTween.ScaleBy(GameObject.Find ("next"),iTween.Hash("x",0.9 ,"y",0.9 ,"looptype", iTween.LoopType.pingPong ,"easetype",iTween.EaseType.linear));
	}
	void next()
	{
		// Loads the scene whose build index follows the current one.
		Application.LoadLevel (Application.loadedLevel + 1);
		
	}
}
