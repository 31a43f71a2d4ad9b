using UnityEngine;

public class FinalEating : MonoBehaviour 
{
	// Update is called once per frame
	void Update () 
	{
		// Once all six cookies are eaten, TabToEat slides out and WellDone plays, only once.
		if(GameManager.Instance.i_CookiesCount == 6)
		{
			iTween.MoveTo(GameObject.Find("TabToEat") ,iTween.Hash("x", 9,"time",0.5f,"easetype",iTween.EaseType.spring));
			GameObject.Find("WellDone").audio.Play();
			enabled = false;
		}
	}
}
