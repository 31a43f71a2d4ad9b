using UnityEngine;

public class Toping : MonoBehaviour 
{
    // Use this for initialization
    void Start () 
    {
		// Zero means no topping is chosen yet, so tapping a cookie does nothing until an icon is
		// picked.
		GameManager.Instance.i_CookSelect = 0;
    
    }
   
    // Update is called once per frame
    void Update () 
    {
        // if press Escape key on keyboard
        if(Input.GetKey(KeyCode.Escape))
        {  
            // Goes back to the scene one before this one in build order.
            Application.LoadLevel(Application.loadedLevel-1);
        
        }
    }

    //This is created that function is tokechang for select the toping during the game 
    void TopingSelect(int select)
    {
		// The number becomes the sprite name suffix, so 3 puts "cookie-3" on the next tapped
		// cookie.
		GameManager.Instance.i_CookSelect = select;
		GameObject.Find("SelectionSound").audio.Play();
    }
  
	 //This is created that function is BiscuteTopping for set to tokechang during the game 
    void BiscuteTopping1()
    {
		// Without this check, a tap before any selection would look up "cookie-0".
		if(GameManager.Instance.i_CookSelect != 0)
		GameObject.Find("Biscute1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Biscute1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cookie-"+GameManager.Instance.i_CookSelect));
    }
	
	//This is created that function is BiscuteTopping for set to tokechang during the game 
	void BiscuteTopping2()
	{
		if(GameManager.Instance.i_CookSelect != 0)
		GameObject.Find("Biscute2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Biscute2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cookie-"+GameManager.Instance.i_CookSelect));
	}
 
	//This is created that function is BiscuteTopping for set to tokechang during the game 
	void BiscuteTopping3()
	{
		if(GameManager.Instance.i_CookSelect != 0)
		GameObject.Find("Biscute3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Biscute3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cookie-"+GameManager.Instance.i_CookSelect));
	}

   //This is created that function is BiscuteTopping for set to tokechang during the game 
	void BiscuteTopping4()
	{
		if(GameManager.Instance.i_CookSelect != 0)
		GameObject.Find("Biscute4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Biscute4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cookie-"+GameManager.Instance.i_CookSelect));
	}

   //This is created that function is BiscuteTopping for set to tokechang during the game 
	void BiscuteTopping5()
	{
		if(GameManager.Instance.i_CookSelect != 0)
		GameObject.Find("Biscute5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Biscute5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cookie-"+GameManager.Instance.i_CookSelect));
	}
 
   //This is created that function is BiscuteTopping for set to tokechang during the game 
	void BiscuteTopping6()
	{
		if(GameManager.Instance.i_CookSelect != 0)
		GameObject.Find("Biscute6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("Biscute6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("cookie-"+GameManager.Instance.i_CookSelect));
	}

	//This is created that function is BtnForEat for se iTween and set the Eating class and disable the button
	void BtnForEat()
	{
		GameObject.Find("HeySound").audio.Play();
		GameObject.Find("WellDone").audio.Play();
		GameObject.Find("BiscuteParticle").particleSystem.Play();
		iTween.MoveTo(GameObject.Find("Title") ,iTween.Hash("x", 9,"time",0.5f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("Tray") ,iTween.Hash("x", 9,"time",0.5f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("NextBtn") ,iTween.Hash("x", 9,"time",0.5f,"easetype",iTween.EaseType.spring));

		// Runs 1 to 6 to match the objects Icon1 to Icon6 and Biscute1 to Biscute6.
		for(int i=1;i<7;i++)
		{
			iTween.MoveTo(GameObject.Find("Icon"+i) ,iTween.Hash("x", 9,"time",0.5f,"easetype",iTween.EaseType.spring));
			// Removing the collider and disabling the button stops the cookies from being
			// re-topped after finishing.
			Destroy(GameObject.Find("Biscute"+i).GetComponent<Collider>());
			GameObject.Find("Biscute"+i).GetComponent<tk2dButton>().enabled = false;
		}

		// The one second delay lets the 0.5 second slide-out end before these slide in.
		iTween.MoveTo(GameObject.Find("Buttons") ,iTween.Hash("x", 0,"time",0.5f,"delay",1.0f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(GameObject.Find("TabToEat") ,iTween.Hash("x", 0,"time",0.5f,"delay",1.0f,"easetype",iTween.EaseType.spring));
		GameObject.Find("BG").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("BG").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("bg 1"));
		iTween.MoveTo(GameObject.Find("Tray") ,iTween.Hash("y",0.3937306,"time",0.5f,"easetype",iTween.EaseType.spring));
	
		// Eating is only enabled here, once decorating is finished.
		GameObject.Find("BG").AddComponent<Eating>();
		GameObject.Find("BG").AddComponent<FinalEating>();
		EatBtnForEat();
	}

   //This is created that funtion is for show add admob 
	void EatBtnForEat()
	{
		// The interstitial opens right after the finish effects start.
		AdsHandler.Instance.ShowAdmobInterstitial();
	}
		
}
