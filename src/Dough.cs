using UnityEngine;
using UnityEngine.UI;
public class Dough : MonoBehaviour{
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	public void doughscale(){
	}
	public void nextbutton(){
		// Needs an active object named next; slides it to x 3.88.
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.88,"easetype",iTween.EaseType.linear));
	}
	void next(){
		// A scene must exist at the next build index.
		Application.LoadLevel(Application.loadedLevel+1);
	}
}
