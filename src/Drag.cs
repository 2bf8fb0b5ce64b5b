/*
 * Lets the player drag a tk2d sprite with the mouse and either drop it into a target area or have
 * it go back to a fixed spot. A press stores the grab offset and the current sorting order, lifts
 * the named item to order 30 and plays the click sound. Each drag frame then moves the item by
 * that offset and tests its world position against a rectangle chosen by the GameObject's name. On
 * the first frame inside, most items are moved to a fixed local spot, given a resting sorting
 * order and lose this component, then a GameManager flag is set or a Making, Oven or Dough method
 * is called. A release outside the area restores the sorting order and sends the item back to its
 * shelf position. Because a snap removes the component, OnDestroy rather than OnMouseUp shows the
 * cursor again, and the three events report press, move and release to other scripts.
 */
using System;
using UnityEngine;

/// <summary>
/// 拖动物体
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only the z of this vector is read. It is the depth handed to ScreenToWorldPoint on both
    /// press and drag, so the grab offset and every later drag position are worked out at the same
    /// depth.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space vector from the pointer to the item at press time. Adding it on each drag frame
    /// keeps the grab point under the pointer. With the item at (1, 1) and the pointer at (1.2,
    /// 0.9) the offset is (-0.2, 0.1), so moving the pointer to (0, 0) puts the item at (-0.2,
    /// 0.1).
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// The sprite's sorting order before the press, given back when the item is released outside
    /// its area.
    /// </summary>
    private int sortingOrder;

    /// <summary>
    /// 按下
    /// </summary>
    public event Action ActionDownEvent;

    /// <summary>
    /// 移动
    /// </summary>
    public event Action ActionMoveEvent;

    /// <summary>
    /// 释放
    /// </summary>
    public event Action ActionUpEvent;

    /// <summary>
    /// Unity calls this when the pointer is pressed over this object's collider, which is why a
    /// BoxCollider is required. It readies the drag, lifts the item above the resting orders 3 to 7
    /// used for snapped items, and then notifies subscribers.
    /// </summary>
    void OnMouseDown()
    {
       
        // The offset is taken from the item's current position, so the first OnMouseDrag frame
        // leaves the item where it is instead of centring it on the pointer.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
            Input.mousePosition.y, screenPoint.z));
        // Saved before the raise to 30 below, so OnMouseUp can give back the original order rather
        // than 30. This object must carry a tk2dSprite, or this line throws.
        sortingOrder = gameObject.GetComponent<tk2dSprite>().SortingOrder;
        // Every name branch below does the same two things. Order 30 puts the lifted item in front
        // of items resting at orders 3 to 7, and the object named click plays its AudioSource. The
        // lookup by name reaches this object only while no other active object shares the name. An
        // item whose name is not listed is dragged without a sound or a raise.
        if(gameObject.transform.name=="flour")
        {
            GameObject.Find("flour").GetComponent<tk2dSprite>().SortingOrder=30;
            
			// The object named click must be active and carry an AudioSource. Play restarts the
			// clip on each press.
			GameObject.Find("click").audio.Play();
        }
       if(gameObject.transform.name=="cheese")
        {
            GameObject.Find("cheese").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
        if(gameObject.transform.name=="plate")
        {
            GameObject.Find("plate").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
       if(gameObject.transform.name=="egg")
        {
            GameObject.Find("egg").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
        if(gameObject.transform.name=="salt")
        {
            GameObject.Find("salt").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
       if(gameObject.transform.name=="pepper")
        {
            GameObject.Find("pepper").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
        if(gameObject.transform.name=="mixer")
        {
            GameObject.Find("mixer").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
       if(gameObject.transform.name=="bowl")
        {
            GameObject.Find("bowl").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
       if(gameObject.transform.name=="plates")
        {
            GameObject.Find("plates").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
       if(gameObject.transform.name=="chocolate")
        {
            GameObject.Find("chocolate").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
       if(gameObject.transform.name=="redchilli")
        {
            GameObject.Find("redchilli").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
       if(gameObject.transform.name=="pan")
        {
            GameObject.Find("pan").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
       if(gameObject.transform.name=="redcapsicum")
        {
            GameObject.Find("redcapsicum").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
        if(gameObject.transform.name=="capsicum")
        {
            GameObject.Find("capsicum").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
        if(gameObject.transform.name=="onion")
        {
            GameObject.Find("onion").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
        if(gameObject.transform.name=="cucumber")
        {

            GameObject.Find("cucumber").GetComponent<tk2dSprite>().SortingOrder=30;
            GameObject.Find("click").audio.Play();
        }
        if(gameObject.transform.name=="tomato")
        {
            GameObject.Find("tomato").GetComponent<tk2dSprite>().SortingOrder=30;
			GameObject.Find ("click").audio.Play ();
        }
		// pizzamake, roller, cheese1, cheese2, jug, flour1, doug and mixer2 get the same raise and
		// click. Their drag targets differ from the shared rectangle used by the items above.
		if(gameObject.transform.name=="pizzamake")
		{
			GameObject.Find("pizzamake").GetComponent<tk2dSprite>().SortingOrder=30;
			GameObject.Find("click").audio.Play();
		}
		if(gameObject.transform.name=="roller")
		{
			GameObject.Find("roller").GetComponent<tk2dSprite>().SortingOrder=30;
			GameObject.Find("click").audio.Play();
		}
		if(gameObject.transform.name=="cheese1")
		{
			GameObject.Find("cheese1").GetComponent<tk2dSprite>().SortingOrder=30;
			GameObject.Find("click").audio.Play();
		}
		if(gameObject.transform.name=="cheese2")
		{
			GameObject.Find("cheese2").GetComponent<tk2dSprite>().SortingOrder=30;
			GameObject.Find("click").audio.Play();
		}
		if(gameObject.transform.name=="jug")
		{
			GameObject.Find("jug").GetComponent<tk2dSprite>().SortingOrder=30;
			GameObject.Find("click").audio.Play();
		}
		if(gameObject.transform.name=="flour1")
		{
			GameObject.Find("flour1").GetComponent<tk2dSprite>().SortingOrder=30;
			GameObject.Find("click").audio.Play();
		}
		// doug is raised and clicked here but has no drag or release branch. It only follows the
		// pointer and stays wherever it is let go, with its saved order restored.
		if(gameObject.transform.name=="doug")
		{
			GameObject.Find("doug").GetComponent<tk2dSprite>().SortingOrder=30;
			GameObject.Find("click").audio.Play();
		}
		if(gameObject.transform.name=="mixer2")
		{
			GameObject.Find("mixer2").GetComponent<tk2dSprite>().SortingOrder=30;
			GameObject.Find("click").audio.Play();
		}


        // The system cursor is hidden only while a drag is in progress. OnMouseUp shows it again,
        // or OnDestroy when a snap removes this component before the release.
        Screen.showCursor = false;
        // Subscribers hear of the press after the offset, saved order, raise and cursor change are
        // done. The null check skips the call when nobody has subscribed.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }

    /// <summary>
    /// Unity calls this on every frame while the button is held after a press on this collider. The
    /// item is moved first and subscribers are told, then one branch chosen by name tests the new
    /// world position against its target rectangle. A hit places the item, records the drop and
    /// destroys this component, which ends the drag without an OnMouseUp.
    /// </summary>
    void OnMouseDrag()
    {
        // Same depth as in OnMouseDown, so the pointer maps onto the same plane the offset was
        // measured on.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // This sets the world position. The snaps below set localPosition instead, so the target
        // rectangles are tested in world space while the resting spots are given relative to the
        // parent.
        transform.position = curPosition;

        // Raised before the target test. On the frame of a snap, subscribers still see the
        // position that followed the pointer, not the snapped one.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
        // The items from flour to tomato share one rectangle with strict bounds, -2.63 < x < -0.52
        // and -2.13 < y < -0.97. Dragging flour to (-1.5, -1.5) passes all four tests and snaps.
        // At (-0.5, -1.5) the third test fails, so it keeps following the pointer. The test runs
        // on every drag frame, so the snap happens on entry, not on release.
        if(gameObject.transform.name=="flour")
        {
            if(GameObject.Find("flour").transform.position.x>-2.63f)
            {
                if(GameObject.Find("flour").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("flour").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("flour").transform.position.y<-0.97f)
                        {
                               // The resting spot is a fixed local position for each item and does
                               // not depend on where the pointer entered the rectangle.
                               gameObject.transform.localPosition=new Vector3(-2.3f,-1.7436146f,0f);
                            // Resting orders differ per item to stack them in the target area.
                            // plate sits at 7; egg, salt, pepper and plates at 5; mixer and bowl
                            // at 3; the others at 4. All of these are below the 30 used while
                            // dragging.
                            GameObject.Find("flour").GetComponent<tk2dSprite>().SortingOrder=4;
                            // Destroy takes effect at the end of the frame, so the rest of this
                            // branch still runs. With the component gone, no further drag frames
                            // or OnMouseUp come for this item, so it stays put and the saved
                            // sortingOrder is not given back; OnDestroy shows the cursor.
                            Destroy(gameObject.GetComponent<Drag>());
                            // Halts any iTween animation still running on the item, so no tween
                            // moves it away from the resting spot after the snap.
                            iTween.Stop(GameObject.Find("flour"));
                            // The drop is recorded only through this GameManager flag. This class
                            // sets such flags to true and never clears them.
                            GameManager.Instance.flour=true;
                            Debug.Log("flour rect");
                        }
                    }
                }
            }
        }
      if(gameObject.transform.name=="cheese")
        {
            if(GameObject.Find("cheese").transform.position.x>-2.63f)
            {
                if(GameObject.Find("cheese").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("cheese").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("cheese").transform.position.y<-0.97f)
                        {
                               gameObject.transform.localPosition=new Vector3(-2.2f,-1f,0);
                            GameObject.Find("cheese").GetComponent<tk2dSprite>().SortingOrder=4;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("cheese"));
                            GameManager.Instance.cheese=true;
                            Debug.Log("cheese rect");
                                
                        }
                    }
                }
            }
        }
       // plate rests at order 7, the highest of the snapped items, so it draws in front of every
       // other item placed in this area.
       if(gameObject.transform.name=="plate")
        {
            if(GameObject.Find("plate").transform.position.x>-2.63f)
            {
                if(GameObject.Find("plate").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("plate").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("plate").transform.position.y<-0.97f)
                        {
                            gameObject.transform.localPosition= new Vector3(-1.231088f,-1.662284f,0);
                            GameObject.Find("plate").GetComponent<tk2dSprite>().SortingOrder=7;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("plate"));
                            GameManager.Instance.plate=true;
                            Debug.Log("plate rect");
                        }
                    }
                }
            }
        }
       if(gameObject.transform.name=="egg")
        {
            if(GameObject.Find("egg").transform.position.x>-2.63f)
            {
                if(GameObject.Find("egg").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("egg").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("egg").transform.position.y<-0.97f)
                        {
                            gameObject.transform.localPosition=new Vector3(-1.552649f,-1.338252f,0);
                            GameObject.Find("egg").GetComponent<tk2dSprite>().SortingOrder=5;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("egg"));
                            GameManager.Instance.egg=true;
                            Debug.Log("egg rect");
                        }
                    }
                }
            }
        }
        if(gameObject.transform.name=="salt")
        {
            if(GameObject.Find("salt").transform.position.x>-2.63f)
            {
                if(GameObject.Find("salt").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("salt").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("salt").transform.position.y<-0.97f)
                        {
                            gameObject.transform.localPosition= new Vector3(-2.339432f,-1.398985f,0);
                            GameObject.Find("salt").GetComponent<tk2dSprite>().SortingOrder=5;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("salt"));
                            GameManager.Instance.salt=true;
                            Debug.Log("salt rect");
                        }
                    }
                }
            }
        }
       if(gameObject.transform.name=="pepper")
        {
            if(GameObject.Find("pepper").transform.position.x> -2.63f)
            {
                if(GameObject.Find("pepper").transform.position.y> -2.13f)
                {
                    if(GameObject.Find("pepper").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("pepper").transform.position.y<-0.97f)
                        {
                               gameObject.transform.localPosition=new Vector3(-2.0f,-1.7f,0);
                            GameObject.Find("pepper").GetComponent<tk2dSprite>().SortingOrder=5;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("pepper"));
                            GameManager.Instance.pepper=true;
                            Debug.Log("pepper rect");
                        }
                    }
                }
            }
        }
        // mixer and bowl rest at order 3, the lowest used here, so items snapped into the same
        // area draw in front of them.
        if(gameObject.transform.name=="mixer")
        {
            if(GameObject.Find("mixer").transform.position.x>-2.63f)
            {
                if(GameObject.Find("mixer").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("mixer").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("mixer").transform.position.y<-0.97f)
                        {
                               gameObject.transform.localPosition=new Vector3( -1.6043023f ,-1.093112f,0);
                            GameObject.Find("mixer").GetComponent<tk2dSprite>().SortingOrder=3;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("mixer"));
                            GameManager.Instance.mixer=true;
                            Debug.Log("mixer rect");
                        }
                    }
                }
            }
        }
       if(gameObject.transform.name=="bowl")
        {
            // This log sits outside the position tests, so it is written on every drag frame of
            // the bowl, and once more on a snap.
            Debug.Log("bowl rect");
            if(GameObject.Find("bowl").transform.position.x>-2.63f)
            {
                if(GameObject.Find("bowl").transform.position.y>-2.13f)
                {
    
                    if(GameObject.Find("bowl").transform.position.x<-0.52f)
                    {  
                        if(GameObject.Find("bowl").transform.position.y<-0.97f)
                        {
                             gameObject.transform.localPosition=new Vector3(-1.076691f,-1.5025316f,0);
                            GameObject.Find("bowl").GetComponent<tk2dSprite>().SortingOrder=3;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("bowl"));
                            GameManager.Instance.bowl=true;
                            Debug.Log("bowl rect");
                        }
                    }
                }
            }
        }
       if(gameObject.transform.name=="plates")
        {
            if(GameObject.Find("plates").transform.position.x>-2.63f)
            {
                if(GameObject.Find("plates").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("plates").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("plates").transform.position.y<-0.97f)
                        {
                               gameObject.transform.localPosition=new Vector3(-1.363564f,-1.454402f,0);
                            GameObject.Find("plates").GetComponent<tk2dSprite>().SortingOrder=5;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("plates"));
                            GameManager.Instance.plates=true;
                            Debug.Log("plates rect");
                        }
                    }
                }
            }
        }
      if(gameObject.transform.name=="chocolate")
        {
            if(GameObject.Find("chocolate").transform.position.x>-2.63f)
            {
                if(GameObject.Find("chocolate").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("chocolate").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("chocolate").transform.position.y<-0.97f)
                        {
                               gameObject.transform.localPosition=new Vector3(-0.963564f,-1.7454402f,0);
                            GameObject.Find("chocolate").GetComponent<tk2dSprite>().SortingOrder=4;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("chocolate"));
                            GameManager.Instance.chocolate=true;
                            Debug.Log("chocolate rect");
                        }
                    }
                }
            }
        }
        if(gameObject.transform.name=="redchilli")
        {
            if(GameObject.Find("redchilli").transform.position.x>-2.63f)
            {
                if(GameObject.Find("redchilli").transform.position.y>-2.13f)
                {
            
                    if(GameObject.Find("redchilli").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("redchilli").transform.position.y<-0.97f)
                        {
                               gameObject.transform.localPosition=new Vector3(-1.263564f,-1.454402f,0);
                            GameObject.Find("redchilli").GetComponent<tk2dSprite>().SortingOrder=4;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("redchilli"));
                            GameManager.Instance.redchilli=true;
                            Debug.Log("redchilli rect");
                        }
                    }
                }
            }
        }
       if(gameObject.transform.name=="pan")
        {
            if(GameObject.Find("pan").transform.position.x>-2.63f)
            {
                if(GameObject.Find("pan").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("pan").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("pan").transform.position.y<-0.97f)
                        {
                               gameObject.transform.localPosition=new Vector3(-1.663564f,-1.654402f,0);
                            GameObject.Find("pan").GetComponent<tk2dSprite>().SortingOrder=4;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("pan"));
                            GameManager.Instance.pan=true;
                            Debug.Log("pan rect");
                        }
                    }
                }
            }
        }
       if(gameObject.transform.name=="redcapsicum")
        {
             if(GameObject.Find("redcapsicum").transform.position.x>-2.63f)
            {
                if(GameObject.Find("redcapsicum").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("redcapsicum").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("redcapsicum").transform.position.y<-0.97f)
                        {
                              gameObject.transform.localPosition=new Vector3(-0.963564f,-1.454402f,0);
                            GameObject.Find("redcapsicum").GetComponent<tk2dSprite>().SortingOrder=4;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("redcapsicum"));
                            GameManager.Instance.redcapsicum=true;
                            Debug.Log("redcapsicum rect");
                        }
                    }
                }
            }
        }
        if(gameObject.transform.name=="capsicum")
        {
            
			if(GameObject.Find("capsicum").transform.position.x>-2.63f)
            {
                if(GameObject.Find("capsicum").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("capsicum").transform.position.x<-0.52f)
                    {
						if(GameObject.Find("capsicum").transform.position.y<-0.97f)
                        {
                              gameObject.transform.localPosition=new Vector3(-0.803564f,-1.4454402f,0);
                            GameObject.Find("capsicum").GetComponent<tk2dSprite>().SortingOrder=4;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("capsicum"));
                            GameManager.Instance.capsicum=true;
                            Debug.Log("capsicum rect");
                        }
                    }
                }
            }
        }
        if(gameObject.transform.name=="onion")
        {
            if(GameObject.Find("onion").transform.position.x>-2.63f)
            {
                if(GameObject.Find("onion").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("onion").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("onion").transform.position.y<-0.97f)
                        {
                                gameObject.transform.localPosition=new Vector3(-1.463564f,-1.1454402f,0);
                            GameObject.Find("onion").GetComponent<tk2dSprite>().SortingOrder=4;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("onion"));
                            GameManager.Instance.onion=true;
                            Debug.Log("onion rect");
                        }
                    }
                }
            }
        }
       if(gameObject.transform.name=="cucumber")
        {
            if(GameObject.Find("cucumber").transform.position.x>-2.63f)
            {
                if(GameObject.Find("cucumber").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("cucumber").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("cucumber").transform.position.y<-0.97f)
                        {
                               gameObject.transform.localPosition=new Vector3(-0.63564f,-1.354402f,0);
                            GameObject.Find("cucumber").GetComponent<tk2dSprite>().SortingOrder=4;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("cucumber"));
                            GameManager.Instance.cucumber=true;
                            Debug.Log("cucumber rect");
                        }
                    }
                }
            }
        }
        if(gameObject.transform.name=="tomato")
        {
            if(GameObject.Find("tomato").transform.position.x>-2.63f)
            {
                if(GameObject.Find("tomato").transform.position.y>-2.13f)
                {
                    if(GameObject.Find("tomato").transform.position.x<-0.52f)
                    {
                        if(GameObject.Find("tomato").transform.position.y<-0.97f)
                        {
                              gameObject.transform.localPosition=new Vector3(-1.263564f,-1.454402f,0);
                            GameObject.Find("tomato").GetComponent<tk2dSprite>().SortingOrder=4;
                            Destroy(gameObject.GetComponent<Drag>());
                            iTween.Stop(GameObject.Find("tomato"));
                            GameManager.Instance.tomato=true;
                            Debug.Log("tomato rect");

                        }
                    }
                }
            }
        }
		// cheese1, cheese2 and pizzamake use a second target: 0.91 < x < 1.65 for cheese1 and x <
		// 1.6 for the other two, with -0.56 < y < 0.2 for all three. A cheese snap calls a method
		// on the Making component of the object named Making; pizzamake tells Oven instead.
		if(gameObject.transform.name=="cheese1")
		{
			
			if(GameObject.Find("cheese1").transform.position.x>0.91f)
			{
				if(GameObject.Find("cheese1").transform.position.y>-0.56f)
				{
					if(GameObject.Find("cheese1").transform.position.x<1.65f)
					{
						if(GameObject.Find("cheese1").transform.position.y<0.2f)
						{
							gameObject.transform.localPosition=new Vector3(1.08f,-0.3128343f,0);
							GameObject.Find("cheese1").GetComponent<tk2dSprite>().SortingOrder=4;
							Destroy(gameObject.GetComponent<Drag>());
							iTween.Stop(GameObject.Find("cheese1"));
							// An active object named Making with a Making component must exist
							// when the snap happens. Otherwise this line throws after the Drag
							// component has already been marked for destruction.
							GameObject.Find("Making").GetComponent<Making>().scalecheese1();
							Debug.Log("cheese1 rect");
						}
					}
				}
			}
		}
		// Same target as cheese1 except that the right edge is 1.6 instead of 1.65. The snap calls
		// Making's scaleflour.
		if(gameObject.transform.name=="cheese2")
		{
			if(GameObject.Find("cheese2").transform.position.x>0.91f)
			{
				if(GameObject.Find("cheese2").transform.position.y>-0.56f)
				{
					if(GameObject.Find("cheese2").transform.position.x<1.6f)
					{
						if(GameObject.Find("cheese2").transform.position.y<0.2f)
						{
							gameObject.transform.localPosition=new Vector3(1.595578f,-0.2486374f,0);
							GameObject.Find("cheese2").GetComponent<tk2dSprite>().SortingOrder=4;
							Destroy(gameObject.GetComponent<Drag>());
							iTween.Stop(GameObject.Find("cheese2"));
							GameObject.Find("Making").GetComponent<Making>().scaleflour();
							Debug.Log("cheese2 rect");
						}
					}
				}
			}
		}
		// flour1 and jug share a higher target, 0.7 < x < 2 and 0.6 < y < 1.26. flour1 is not
		// moved to a fixed spot and no iTween is stopped. It stays where the pointer took it, at
		// order 4, and Making's flour method runs.
		if(gameObject.transform.name=="flour1")
		{
			if(GameObject.Find("flour1").transform.position.x>0.7f)
			{
				if(GameObject.Find("flour1").transform.position.y>0.6f)
				{
					if(GameObject.Find("flour1").transform.position.x<2)
					{
						if(GameObject.Find("flour1").transform.position.y<1.26f)
						{
						
							GameObject.Find("flour1").GetComponent<tk2dSprite>().SortingOrder=4;
							Destroy(gameObject.GetComponent<Drag>());
							GameObject.Find("Making").GetComponent<Making>().flour();
							Debug.Log("flour1 rect");
						}
					}
				}
			}
		}
		// Here the Making call comes before Destroy, and no iTween is stopped. Because Destroy is
		// deferred the order has no visible effect, unless jugbutton throws, in which case Destroy
		// is never reached and the jug stays draggable.
		if(gameObject.transform.name=="jug")
		{
			if(GameObject.Find("jug").transform.position.x>0.7f)
			{
				if(GameObject.Find("jug").transform.position.y>0.6f)
				{
					if(GameObject.Find("jug").transform.position.x<2)
					{
						if(GameObject.Find("jug").transform.position.y<1.26f)
						{
							gameObject.transform.localPosition=new Vector3(1.910436f,0.38767868f,0);
							GameObject.Find("jug").GetComponent<tk2dSprite>().SortingOrder=4;
							GameObject.Find("Making").GetComponent<Making>().jugbutton();
							Destroy(gameObject.GetComponent<Drag>());
							Debug.Log("jug rect");
						}
					}
				}
			}
		}
		// pizzamake uses the same rectangle as cheese2. On a snap it is parked at local (2.3, 0),
		// and the Oven component on the object named Oven is told through closeoven.
		if(gameObject.transform.name=="pizzamake")
		{
			if(GameObject.Find("pizzamake").transform.position.x>0.91f)
			{
				if(GameObject.Find("pizzamake").transform.position.y>-0.56f)
				{
					if(GameObject.Find("pizzamake").transform.position.x<1.6f)
					{
						if(GameObject.Find("pizzamake").transform.position.y<0.2f)
						{
							gameObject.transform.localPosition=new Vector3(2.3f,0,0);
							GameObject.Find("pizzamake").GetComponent<tk2dSprite>().SortingOrder=4;
							Destroy(gameObject.GetComponent<Drag>());
							iTween.Stop(GameObject.Find("pizzamake"));
							GameObject.Find("Oven").GetComponent<Oven>().closeoven();
							Debug.Log("pizzamake rect");
						}
					}
				}
			}
		}
		// mixer2's target spans -0.91 < x < 1.6 with -0.56 < y < 0.2, reaching further left than
		// the cheese and pizzamake target.
		if(gameObject.transform.name=="mixer2")
		{
			if(GameObject.Find("mixer2").transform.position.x>-0.91f)
			{
				if(GameObject.Find("mixer2").transform.position.y>-0.56f)
				{
					if(GameObject.Find("mixer2").transform.position.x<1.6f)
					{
						if(GameObject.Find("mixer2").transform.position.y<0.2f)
						{
							gameObject.transform.localPosition=new Vector3(1.85f,0f,0);
							GameObject.Find("mixer2").GetComponent<tk2dSprite>().SortingOrder=5;
							Destroy(gameObject.GetComponent<Drag>());
							// Replaces the mix sprite's colour with white at 0.05 more alpha, so
							// an alpha of 0.2 becomes 0.25. Red, green and blue are all set to 1,
							// so any tint on mix is lost. Because this component is destroyed in
							// the same branch, one drag adds the step once.
							GameObject.Find("mix").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("mix").GetComponent<tk2dSprite>().color.a+0.05f);
							GameObject.Find("Making").GetComponent<Making>().mixer();
							Debug.Log("mixer2 rect");
						}
					}
				}
			}
		}
		// roller has its own target, -0.38 < x < 0.38 and -1.14 < y < -0.46. It is never moved to
		// a fixed spot and keeps following the pointer while it grows the dough. Its order drops
		// to 4 on the first frame inside and stays 4 until a release restores the saved order.
		if(gameObject.transform.name=="roller")
		{
			if(GameObject.Find("roller").transform.position.x>-0.38f)
			{
				if(GameObject.Find("roller").transform.position.y>-1.14f)
				{
					if(GameObject.Find("roller").transform.position.x<0.38f)
					{
						if(GameObject.Find("roller").transform.position.y<-0.46f)
						{
							
							GameObject.Find("roller").GetComponent<tk2dSprite>().SortingOrder=4;
							iTween.Stop(GameObject.Find("roller"));
							// doug grows only while its x scale is below 0.8. Each drag frame
							// spent inside the target adds 0.005, so from 0.5 it takes about 60
							// frames to reach 0.8. After that, the next frame inside ends the
							// rolling.
							if(GameObject.Find("doug").transform.localScale.x<0.8)
							{
								// Both x and y grow by 0.005. The Vector2 becomes a Vector3 with z
								// 0 when it is assigned to localScale.
								GameObject.Find("doug").transform.localScale =new Vector2(GameObject.Find("doug").transform.localScale.x+0.005f,GameObject.Find("doug").transform.localScale.y+0.005f);
							}
							else
							{
							// Once doug is at least 0.8 wide, Dough's nextbutton runs and this
							// component is destroyed. Until then the roller can be dragged out and
							// released like any other item.
							GameObject.Find("Dough").GetComponent<Dough>().nextbutton();
							Destroy(gameObject.GetComponent<Drag>());
							}
							Debug.Log("roller rect");
						}
					}
				}
			}
		}
    }
    /// <summary>
    /// Reached only while this component still exists, so it handles releases outside the target
    /// area. The item is sent back to its fixed shelf spot with the sorting order it had before the
    /// press. Assigning a Vector2 sets the local z to 0.
    /// </summary>
    void OnMouseUp()
    {
        Screen.showCursor = true;
        // Undoes the raise to 30 from OnMouseDown, using the order saved at press time.
        gameObject.GetComponent<tk2dSprite>().SortingOrder = sortingOrder;
        // Each name maps to a fixed shelf spot, not to where the drag began. Items with no branch
        // here, such as doug, stay where they were released.
        if(gameObject.transform.name=="flour")
        {
           gameObject.transform.localPosition=new Vector2(1.4f,1.4f);
        }
      if(gameObject.transform.name=="cheese")
        {
            gameObject.transform.localPosition=new Vector2(2.7f,1.4f);
        }
       if(gameObject.transform.name=="plate")
        {
            gameObject.transform.localPosition=new Vector2(3.8f,1.4f);
        }
       if(gameObject.transform.name=="egg")
        {
           gameObject.transform.localPosition=new Vector2(1.6f,0.58f);
        }
      if(gameObject.transform.name=="salt")
        {
           gameObject.transform.localPosition=new Vector2(2.52f,0.6f);
        }
       if(gameObject.transform.name=="pepper")
        {
            gameObject.transform.localPosition=new Vector2(3.64f,0.6f);
        }
      if(gameObject.transform.name=="mixer")
        {
           gameObject.transform.localPosition=new Vector2(1.51f,0);
        }
       if(gameObject.transform.name=="bowl")
        {
            gameObject.transform.localPosition=new Vector2(2.57f,-0.09f);
        }
       if(gameObject.transform.name=="plates")
        {
           gameObject.transform.localPosition=new Vector2(3.61f,-0.03f);
        }
       if(gameObject.transform.name=="chocolate")
        {
            gameObject.transform.localPosition=new Vector2(1.38f,-0.7f);
        }
       if(gameObject.transform.name=="redchilli")
        {
           gameObject.transform.localPosition=new Vector2(2.37f,-0.76f);
        }
       if(gameObject.transform.name=="pan")
        {
            gameObject.transform.localPosition=new Vector2(3.51f,-0.86f);
        }
      if(gameObject.transform.name=="redcapsicum")
        {
           gameObject.transform.localPosition=new Vector2(0.9f,-1.41f);
        }
       if(gameObject.transform.name=="capsicum")
        {
           gameObject.transform.localPosition=new Vector2(1.73f,-1.47f);
        }
       if(gameObject.transform.name=="onion")
        {
           gameObject.transform.localPosition=new Vector2(2.24f,-1.51f);
        }
       if(gameObject.transform.name=="cucumber")
        {
           gameObject.transform.localPosition=new Vector2(2.81f,-1.63f);
        }
       if(gameObject.transform.name=="tomato")
        {
            gameObject.transform.localPosition=new Vector2(3.67f,-1.65f);
        }
		if(gameObject.transform.name=="cheese1")
		{
			gameObject.transform.localPosition=new Vector2(-1.13f,0f);
		}
		if(gameObject.transform.name=="cheese2")
		{
			gameObject.transform.localPosition=new Vector2(-0.58f,0f);
		}
		// flour1 comes back here only when released outside its target. A snapped flour1 has no
		// component left, so it keeps its dropped position.
		if(gameObject.transform.name=="flour1")
		{
			gameObject.transform.localPosition=new Vector2(-2.42f,-0.47f);
		}
		if(gameObject.transform.name=="jug")
		{
			gameObject.transform.localPosition=new Vector2(2.87f,0f);
		}
		if(gameObject.transform.name=="pizzamake")
		{
			gameObject.transform.localPosition=new Vector2(-1.64f,-0.528f);
		}
		// The roller comes back here after every release while doug is still below 0.8. Rolling
		// can therefore take several drags, each growing doug from where the last one stopped.
		if(gameObject.transform.name=="roller")
		{
			gameObject.transform.localPosition=new Vector2(0,-2.61f);
		}
		if(gameObject.transform.name=="jug")
		{
			gameObject.transform.localPosition=new Vector2(2.87f,0f);
		}
		if(gameObject.transform.name=="mixer2")
		{
			gameObject.transform.localPosition=new Vector2(3.68f,-0.49f);
		}
        // Raised only for releases without a snap. A snapped item's subscribers get move events
        // but no release event, because the component is gone before the button goes up.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

    /// <summary>
    /// A snap destroys this component while the pointer is still down, so OnMouseUp never runs for
    /// that drag: the cursor hidden in OnMouseDown is shown again here.
    /// </summary>
    void OnDestroy()
    {
        // This also runs when the whole GameObject is destroyed, even without a drag. Showing a
        // cursor that is already visible changes nothing.
        Screen.showCursor = true;
    }
}
