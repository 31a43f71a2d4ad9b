/*
 * Drags this object with the mouse in world space, keeping the grab point under the cursor and
 * hiding the cursor until release, and raises an event on each press, move and release. When the
 * shared GameManager is in shopping mode, a press resets the sprite animation and plays a sound.
 * Dragging into a fixed rectangle counts one item, glides it to a set spot and removes this
 * component.
 */
using UnityEngine;
using System;

[ RequireComponent(typeof( BoxCollider ) ) ]

public class Drag : MonoBehaviour
{
 
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
 
    private Vector3 screenPoint;
    private Vector3 offset;
 
    private void OnMouseDown()
    {
 
        // Storing the gap between the object and the cursor's world point keeps the object from
        // jumping to centre itself on the cursor once dragging starts.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		Screen.showCursor = false ;
 
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
 
        if( GameManager.Instance.b_isShoping )
        {
            gameObject.GetComponent< tk2dSpriteAnimator >().StopAndResetFrame();
            GameObject.Find( "SelectionSound" ).audio.Play();
        }
 
    }
   
    private void OnMouseDrag()
    {
 
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition    = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
 
        transform.position = curPosition;
 
        if( ActionMoveEvent != null )
        {
            ActionMoveEvent();
        }
 
        if( GameManager.Instance.b_isShoping )
        {
            // The rectangle spans x from -3.03 to -0.37 and y from -4.34 to -2.35, so an item
            // dragged to (-1.5, -3.0) is inside and gets counted.
            if( gameObject.transform.position.x < -0.37f )
            {
                if( gameObject.transform.position.x > -3.03f )
                {
                    if( gameObject.transform.position.y < -2.35f )
                    {
                        if( gameObject.transform.position.y > -4.34f )
                        {
                            GameManager.Instance.i_shoppinItemCount++;
                            iTween.MoveTo( gameObject, iTween.Hash("x", -1.819353f, "y", -3.227543f, "time", 0.5f, "easetype", iTween.EaseType.linear));
                            // Removing this component ends the drag here, so each item is
                            // counted only once; end it as a mouse-up would.
                            OnMouseUp();
                            Destroy (gameObject.GetComponent< Drag >());

                            Debug.Log( GameManager.Instance.i_shoppinItemCount );
                        }
                    }

                }

            }

        }
    }
 
    private void OnMouseUp()
    {
 
		Screen.showCursor = true ;
		
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
