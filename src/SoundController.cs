using UnityEngine;

public class SoundController : MonoBehaviour
{

	void Start ()
	{
		// The main menu makes a new copy on each visit: the one kept from before stays, and the new
		// one goes.
		if (FindObjectsOfType (typeof(SoundController)).Length > 1) {
			Destroy (gameObject);
			return;
		}
		// Kept across scene loads, so later scenes keep this object.
		DontDestroyOnLoad (gameObject);
	}

	void Update ()
	{
	}
}
