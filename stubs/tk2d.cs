// Stand-in for 2D Toolkit, the sprite toolkit, which no registry serves; a renderer is not rebuilt.
// Only what the scripts and the start use: a sprite's sorting order and colour, a button that
// sends its message when tapped while it is enabled, and an animator that plays its clip.
using System;
using UnityEngine;

public class tk2dSprite : Component
{
	public int SortingOrder { get; set; }

	public Color color { get; set; } = new Color (1, 1, 1, 1);
}

// Tapped when the pointer is pressed and released on its own object.
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp ()
	{
		if (enabled)
			targetObject.SendMessage (messageName);
	}
}

public class tk2dSpriteAnimator : Component
{
	public bool Playing { get; private set; }

	public void Play ()
	{
		Playing = true;
		Console.WriteLine ("animation " + name + " plays");
	}
}
