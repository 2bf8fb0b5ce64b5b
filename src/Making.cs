/*
 * Runs the ingredient scene as a chain of steps. Each item pulses to invite a drag, and the next
 * step starts either from a public method called from outside this class or from an iTween
 * oncomplete callback. The order is cheese, flour, water from the jug, then the mixer. mixer()
 * sets GameManager.Instance.mix, and Update then fades in the mix sprite and brings in the next
 * button.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Steps chain through iTween "oncomplete" callbacks, which iTween calls by method name on
/// oncompletetarget, so renaming FlourBack, scalejug or movejug silently breaks the sequence.
/// </summary>
public class Making : MonoBehaviour {
	public GameObject flourparticle2;
	public GameObject mixer1;
	public GameObject water;
	// Use this for initialization
	void Start () {
		// Cleared first so Update does not start fading the mix sprite until mixer() sets it.
		GameManager.Instance.mix = false;
		AdsHandler.Instance.InitializeAdmobInterstitial ();
		scalecheese ();
		GameObject.Find ("flourparticle").renderer.sortingOrder = 1;
	
	}
	
	// Update is called once per frame
	void Update () {
		
			// While mix is set, the mix sprite's alpha rises 0.005 per frame, so a fade from alpha
			// 0 takes 200 frames, about 3.3 seconds at 60 fps. At 1 the flag is cleared, so the
			// else branch runs only once.
			if(GameManager.Instance.mix)
		{
			if(GameObject.Find ("mix").GetComponent<tk2dSprite>().color.a<1)
			{
				GameObject.Find ("mix").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find ("mix").GetComponent<tk2dSprite>().color.a + 0.005f);
				
			}
			else
			{
				   GameManager.Instance.mix = false;
				iTween.MoveTo(GameObject.Find ("nextbutton"),iTween.Hash("x",3.67,"easetype" ,iTween.EaseType.linear));
				iTween.Stop(GameObject.Find ("mixer1"));
				iTween.MoveTo(GameObject.Find ("mixer1"),iTween.Hash("x",8,"easetype",iTween.EaseType.linear));
			}
		}
	}
	public void scalecheese()
	{
		iTween.ScaleBy(GameObject.Find("cheese1"),iTween.Hash("x",0.7,"y",0.7,"looptype" ,iTween.LoopType.pingPong,"easetype" ,iTween.EaseType.linear,"oncomplete", string.Empty, "oncompletetarget", this.gameObject));
	}
	public void scalecheese1()
	{
		
		iTween.ScaleBy(GameObject.Find("cheese2"),iTween.Hash("x",0.7,"y",0.7,"looptype" ,iTween.LoopType.pingPong,"easetype" ,iTween.EaseType.linear));
		GameObject.Find ("cheese2").AddComponent<Drag> ();
	}
	public void scaleflour()
	{
		iTween.Stop (GameObject.Find ("cheese2"));
		iTween.ScaleBy(GameObject.Find("flour1"),iTween.Hash("x",0.8,"y",0.8,"looptype" ,iTween.LoopType.pingPong,"easetype" ,iTween.EaseType.linear));
		GameObject.Find ("flour1").AddComponent<Drag> ();
	}
	public void flour()
	{
		GameObject.Find ("flour1").transform.position = new Vector3 (1.3338696f, 1.9510268f, 0f);
		iTween.MoveTo(GameObject.Find ("flour1"),iTween.Hash("y",1.7f,"time",0.2f,"easetype",iTween.EaseType.linear,"looptype" ,iTween.LoopType.pingPong));
		// The rotation to 180 degrees over 0.2 seconds fires FlourBack, not the looping bob
		// started just above.
		iTween.RotateTo(GameObject.Find ("flour1"),iTween.Hash("rotation",new Vector3(0f,0f,180f),"time",0.2f,"easetype",iTween.EaseType.linear,"oncomplete","FlourBack","oncompletetarget",this.gameObject));
		GameObject.Find ("flourparticle").particleSystem.Play ();
		GameObject.Find ("salt").audio.Play ();
		
	}
	void FlourBack()
	{
		GameObject.Find ("salt").audio.Stop ();
		
		// flour1 leaves to x -9 after a two-second delay, and only then does scalejug start the
		// jug step.
		iTween.MoveTo(GameObject.Find ("flour1"),iTween.Hash("x",-9f,"time",0.5f,"delay",2f,"oncomplete","scalejug","oncompletetarget",this.gameObject));
		// Activated before the Find below, since GameObject.Find returns only active objects.
		flourparticle2.SetActive(true);
		iTween.ScaleTo (GameObject.Find ("flourparticle2"), iTween.Hash ("x", 1, "y", 1, "easetype", iTween.EaseType.linear));
		
	}
	void scalejug()
	{
		iTween.ScaleTo(GameObject.Find ("jug"),iTween.Hash("x",0.9,"y",0.9,"easetype",iTween.EaseType.linear,"looptype" ,iTween.LoopType.pingPong));
		GameObject.Find ("jug").AddComponent<Drag> ();
	}
	
	
	void showflour()
	{
		
    }
   public void jugbutton()
	{
		
		Debug.Log ("in jug button function");
		GameObject.Find ("jug").GetComponent<tk2dSpriteAnimator> ().Play ();
		water.SetActive(true);
		// water was activated above so this Find can see it; the spring scale waits 0.7 seconds
		// and then calls movejug.
		iTween.ScaleTo(GameObject.Find ("water") ,iTween.Hash("x",0.8,"y",0.8,"delay",0.7f,"easetype",iTween.EaseType.spring,"oncomplete","movejug","oncompletetarget",this.gameObject));
		Debug.Log ("in scale water");
		GameObject.Find ("watersound").audio.Play ();
		
	}
	void movejug()
	{
		GameObject.Find ("watersound").audio.Stop ();
		iTween. MoveTo(GameObject.Find ("jug") ,iTween.Hash("x",8,"easetype",iTween.EaseType.linear));
		
		GameObject.Find ("mixer2").AddComponent<Drag> ();

	}
	public void mixer()
	{
		// mixer2 is found before it is deactivated here, since Find skips inactive objects; mixer1
		// is activated before its own Find below.
		GameObject.Find ("mixer2").SetActive (false);
		mixer1.SetActive (true);
		Debug.Log ("change alpha");
		iTween.MoveBy(GameObject.Find ("mixer1"),iTween.Hash("x",0.1,"time",0.1f,"looptype" ,iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
		GameObject.Find ("mixsound").audio.Play ();
		GameManager.Instance.mix = true;

		
	}
	
		void nextbutton()
	{
		
		iTween.MoveTo(GameObject.Find ("nextbutton"),iTween.Hash("x",3.67,"easetype" ,iTween.EaseType.linear));
		iTween.Stop(GameObject.Find ("mixer1"));
		Debug.Log ("in mixer1 stop function");
		 GameObject.Find ("mixsound").audio.Stop ();

		
	}
	void next()
	{
		
		// Loads the scene whose build index follows the current one.
		Application.LoadLevel(Application.loadedLevel+1);
	}
}
