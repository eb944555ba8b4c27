/*
 * Runs the level-failed screen: Start animates the panel in and schedules an ad after 2.5 s, and
 * Update raycasts each click to retry the level, go home or open more games.
 */
using UnityEngine;

public class LevelFailPage : MonoBehaviour {
	
	private bool retryTapped;
	
	public GameObject _LFBg;
	public GameObject _title;
	public GameObject _retryBtn;
	public GameObject _moregames;
	public GameObject _homeBtn;
	
	void Start(){
		iTween.FadeFrom(_LFBg.gameObject,iTween.Hash ("alpha", 0,"time",1f,"delay",0.1,"easetype","easeIn"));
		iTween.MoveFrom(_title.gameObject,iTween.Hash("y",10.0f,"time",1,"delay",0.3,"easetype","easeIn"));
		iTween.MoveFrom(_retryBtn.gameObject,iTween.Hash("x",10.0f,"time",1,"delay",0.5,"easetype","easeIn"));
		iTween.MoveFrom(_moregames.gameObject,iTween.Hash("y",-10,"time",1,"delay",0.7,"easetype","easeIn"));
		iTween.MoveFrom(_homeBtn.gameObject,iTween.Hash("y",-10,"time",1,"delay",0.8,"easetype","easeIn"));
		
		Invoke("ShowAd",2.5f);	
	}
	
	private void ShowAd()
	{	
		GameConfigs.Instance.ShowAd();
	}
	
	
	private void foradd()
	{	
		print("LF ad adding here.........");
		
		CancelInvoke("foradd");
	}
	
	
	void Update () {
		
		if( Input.GetMouseButtonDown(0) ){
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
		
			if ( Physics.Raycast( ray, out hit ) ){
				if(hit.transform.name == "Retrybtn"){	
					// Only a flag is set here; the load happens in the check below within the same
					// click.
					retryTapped = true;

				}
				
				if(hit.transform.name == "homebtn"){	
					Application.LoadLevel("MenuPage");
				}
				
				if(hit.transform.name == "moregames"){
					print("more games...........");
					GameConfigs.Instance.ShowMoreGames();
				}
				
				if(retryTapped){
					retryTapped = false;
					// Status.currentlevel is not incremented on failure, so with it at 5 the retry
					// loads "level5" again.
					Loading.levelName = "level" + Status.currentlevel;
					Application.LoadLevel("Loading");	
				}
				
				
								
			}
		}
	}
}
