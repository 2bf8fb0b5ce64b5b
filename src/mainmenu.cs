/*
 * Main menu: pulses the play, rate and more buttons, quits on Escape, loads the next build scene
 * from play, and opens store pages from more and rate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainmenu : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		AdsHandler.Instance.InitializeAdmobInterstitial ();
		// Play grows to 1.1 while the other two shrink to 0.9, so it pulses larger than them and
		// stands out.
		iTween.ScaleBy (GameObject.Find ("play"), iTween.Hash ("x", 1.1, "y", 1.1, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.ScaleBy (GameObject.Find ("rate"), iTween.Hash ("x", 0.9, "y", 0.9, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.ScaleBy (GameObject.Find ("more"), iTween.Hash ("x", 0.9, "y", 0.9, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));



	}
		
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit ();
		}
	}

	void play ()
	{
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	void animate ()
	{
	}
	public void more()
	{
	Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}
	void rate ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.pizza.maker.cooking"); 
	}
}
