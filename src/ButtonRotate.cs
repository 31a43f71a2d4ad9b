using UnityEngine;

public class ButtonRotate : MonoBehaviour 
{
	
	public float rotationValue=-20f;
	public float time =0.5f;
	
	// Use this for initialization
	void Start () 
	{
		// Pre-tilts by the negated value, so the default -20 gives +20, before the ping-pong
		// starts.
		gameObject.transform.Rotate(new Vector3(0,0,-rotationValue));
        iTween.RotateTo(gameObject ,iTween.Hash("z",rotationValue,"time",time,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
