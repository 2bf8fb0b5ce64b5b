/*
 * End screen: Start makes two ad-handler calls and pulses the home and replay buttons, home and
 * replay load build scenes 0 and 1, and AddMask clones the DepthMask object at a given point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Final : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		AdsHandler.Instance.ShowChartboost ();
		AdsHandler.Instance.InitializeAdmobInterstitial ();
		iTween.ScaleBy (GameObject.Find ("home"), iTween.Hash ("x", 0.9, "y", 0.9, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
		iTween.ScaleBy (GameObject.Find ("replay"), iTween.Hash ("x", 0.9, "y", 0.9, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
	}
   
    // Update is called once per frame
    void Update ()
	{
	}
	void home ()
	{
		Application.LoadLevel (0);
	}

    void replay()
    {
       
        Application.LoadLevel(1);
    }
    public void AddMask(float x, float y)
	{
		// The bounds are strict, so (0, -1) gets a clone but (1.3, -1) does not.
		if (x > -1.36f && x < 1.3f && y < -0.48f && y > -2.989f) {
			Instantiate (GameObject.Find ("DepthMask"), new Vector3 (x, y, 0), Quaternion.identity);
		}
	}

}
