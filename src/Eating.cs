using UnityEngine;

public class Eating : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// No cookie is eaten yet when eating begins.
		GameManager.Instance.i_CookiesCount = 0;
	}

	// Each tap on BG eats the next cookie, Biscute1 first, up to Biscute6.
	void OnMouseDown ()
	{
		if(GameManager.Instance.i_CookiesCount < 6)
		{
			GameManager.Instance.i_CookiesCount++;
			Destroy(GameObject.Find("Biscute"+GameManager.Instance.i_CookiesCount));
		}
	}
}
