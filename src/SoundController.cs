using UnityEngine;

public class SoundController : MonoBehaviour
{

	void Start ()
	{
		// Kept across scene loads, so later scenes keep this object.
		DontDestroyOnLoad (gameObject);
	}

	void Update ()
	{
	}
}
