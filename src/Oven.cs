/*
 * Runs the oven scene. The door pulses until its button calls opendoor, which slides the door down
 * and makes the pizza draggable. closeoven slides the door back, after which iTween callbacks
 * light the oven, play the clock, and bring in and pulse the next button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Oven : MonoBehaviour {
	public GameObject on;
	// Use this for initialization
	void Start () {
		AdsHandler.Instance.ShowAdmobInterstitial ();
		GameObject.Find ("ovendoor").GetComponent<tk2dButton> ().enabled = true;
		ovendoor ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void ovendoor()
	{
		iTween.ScaleBy (GameObject.Find ("ovendoor"), iTween.Hash ("x",0.97,"y",0.97,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));

	}
	void opendoor()
	{
		iTween.MoveTo (GameObject.Find ("ovendoor"), iTween.Hash ("y",-1.6,"easetype",iTween.EaseType.linear,"oncomplete","scalepizza","oncompletetarget",this.gameObject));
		// Disabled so the door button cannot restart the slide while it runs.
		GameObject.Find ("ovendoor").GetComponent<tk2dButton>().enabled = false;
	}
	void scalepizza()
	{
		// Ends the door's looping pulse, which keeps running alongside the slide because it is a
		// different tween type.
		iTween.Stop (GameObject.Find ("ovendoor"));
		Debug.Log ("stop oven door");
		iTween.ScaleBy(GameObject.Find ("pizzamake"),iTween.Hash("x",0.9,"y",0.9,"looptype" ,iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		GameObject.Find ("pizzamake").AddComponent<Drag> ();

	}
	public void closeoven()
	{
		iTween.MoveTo (GameObject.Find ("ovendoor"), iTween.Hash ("y",0,"easetype",iTween.EaseType.linear,"oncomplete","ovenon","oncompletetarget",this.gameObject));
		GameObject.Find ("ovendoor").GetComponent<tk2dButton>().enabled = false;
	}
	void ovenon()
	{
		iTween.Stop (GameObject.Find ("ovendoor"));
		on.SetActive (true);
		GameObject.Find ("ovenclock").audio.Play();
		// The two-second delay keeps the oven lit with the clock playing before the button arrives
		// and buttonshown turns both off.
		iTween.MoveTo(GameObject.Find ("nextbutton"),iTween.Hash("x",3.7 ,"delay",2f,"easetype" ,iTween.EaseType.linear,"oncomplete","buttonshown","oncompletetarget",this.gameObject));

	}
	void buttonshown()
	{
		on.SetActive (false);
		GameObject.Find ("ovenclock").audio.Stop();
		iTween.ScaleBy(GameObject.Find ("nextbutton" ),iTween.Hash("x",0.9 ,"y",0.9, "looptype",iTween.LoopType.pingPong,"easetype" ,iTween.EaseType.linear));
	}
	void next()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}
}
