using UnityEngine;

public class ButtonRotation : MonoBehaviour {

	public float rotationValue = -20f;
	public float time = 0.5f;

	// Use this for initialization
	void Start () {

		// Start tilted the opposite way (+20 by default) so the ping-pong swings evenly between
		// both angles.
		gameObject.transform.Rotate ( new Vector3 ( 0, 0, -rotationValue ) );

		iTween.RotateTo( gameObject, iTween.Hash("z", rotationValue, "time", time, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
