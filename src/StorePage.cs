/*
 * Runs a store screen. On start it staggers iTween animations to bring the background, title and
 * button groups into view. Each frame afterwards, a left click becomes a physics raycast, and the
 * hit object's name either loads the menu scene or starts a Google Play in-app purchase for one of
 * four product ids.
 */
using UnityEngine;
using Prime31;

public class StorePage : MonoBehaviour {
	
	public GameObject _storeBg;
	public GameObject _title;
	public GameObject _homeBtn;
	public GameObject _moregames;
	public GameObject _storebtns;
	public GameObject _restore;
	private bool onTimeclick;
	private bool mgamesclicked;
	void Start () 
	{
		// FadeFrom and MoveFrom animate from the given value back to the object's current state,
		// while MoveTo animates toward the given value. The delays set the order: background at
		// 0.1s, title 0.2s, store buttons 0.3s, then home and restore at 0.7s and more games at
		// 0.8s.
		iTween.FadeFrom(_storeBg.gameObject, iTween.Hash( "alpha", 0 , "time", 1f, "delay", .1, "easetype", iTween.EaseType.easeIn));
		iTween.MoveFrom(_title.gameObject, iTween.Hash( "y", 10f , "time", .3f, "delay", .2, "easetype", iTween.EaseType.easeIn));
		iTween.MoveFrom(_storebtns.gameObject, iTween.Hash( "x", 15 , "time", 1, "delay", .3, "easetype", iTween.EaseType.easeIn));

		iTween.MoveTo(_homeBtn.gameObject, iTween.Hash( "y", -3.19 , "time", 1, "delay", .7, "easetype", iTween.EaseType.easeIn));

		iTween.MoveTo(_moregames.gameObject, iTween.Hash( "y", -3.19 , "time", 1, "delay", .8, "easetype", iTween.EaseType.easeIn));

		iTween.MoveTo(_restore.gameObject, iTween.Hash( "y", -3.19 , "time", 1, "delay", .7, "easetype", iTween.EaseType.easeIn));
		
	
		checkLocks();
		onTimeclick = false;
		
	}
	void checkLocks()
	{
		if(PlayerPrefs.GetString(GameEnums.NoAdsDone)=="true")
		{
		}
		if(PlayerPrefs.GetInt("archerylocks")>=12)
		{
		}
		if((PlayerPrefs.GetInt("archerylocks")>=15)&&(PlayerPrefs.GetInt("bow2buy")==1)&&(PlayerPrefs.GetInt("bow3buy")==1)&&(PlayerPrefs.GetInt("bow4buy")==1)&&(PlayerPrefs.GetInt("bow5buy")==1)&&(PlayerPrefs.GetInt("bow6buy")==1))
		{
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Only objects with colliders within 10000 units register. The names checked below
			// must match the scene objects exactly.
			if(Physics.Raycast(ray, out hit, 10000))
			{
				if(hit.collider.gameObject.name=="homebtn")
				{
					Application.LoadLevel("Menupage");
				
				}
			
			
				// These checks are separate ifs, but a hit object has one name, so at most one
				// branch runs per click.
				if(hit.collider.gameObject.name=="Buybtn1")
				{
					Debug.Log("buy btn1 btn action");
					GoogleIAB.purchaseProduct("com.seldevia.nightsniper.unlockguns");
					
				}
				if(hit.collider.gameObject.name=="Buybtn2")
				{
					Debug.Log("buy btn2 btn action");
					GoogleIAB.purchaseProduct("com.seldevia.nightsniper.unlocklevels");
					
				}
				
				if(hit.collider.gameObject.name=="Buybtn3")
				{
					Debug.Log("buy btn3 btn action");
					GoogleIAB.purchaseProduct("com.seldevia.nightsniper.unlockall");
					
				}
				
				if(hit.collider.gameObject.name=="noadsbtn")
				{
					Debug.Log("noads btn action");
					GoogleIAB.purchaseProduct("com.seldevia.nightsniper.noads");
					
				}
				
				if(hit.collider.gameObject.name=="restore")
				{
					Debug.Log("restore btn action");
					
				}
			
			}
		}
		
		
	}
	/// <summary>
	/// Keeps the texture's width and height but resets its inset origin to 0,0 before passing the
	/// rect through ScaleController.scaledRect.
	/// </summary>
	void SetToScaleController(GUITexture guiObject)
	{
		guiObject.pixelInset = ScaleController.scaledRect(0, 0, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}
}
