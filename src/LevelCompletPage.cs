/*
 * Runs the level-won screen: Start slides and fades the panel pieces in, advances the saved
 * progress and schedules an ad, OnGUI draws three Status figures every frame, and Update turns
 * clicks into scene changes. The progress step raises the stored unlocked-mission count to the new
 * level and, at levels 4, 7, 9 and 11, raises the stored gun count.
 */
using UnityEngine;
using System.Collections;

public class LevelCompletPage : MonoBehaviour {
	
	public GameObject _LCBg;
	public GameObject _title;
	public GameObject _nextBtn;
	public GameObject _moregames;
	public GameObject _shareBtn;
	public GameObject _homeBtn;
	public GUIStyle guiStyle;
	
	private bool hidegui = false;
	
	
	void Start(){
		
		iTween.FadeFrom(_LCBg.gameObject,iTween.Hash ("alpha", 0,"time",1f,"delay",0.1,"easetype","easeIn"));
		// MoveFrom starts each object at the given coordinate and animates it back to where it
		// sits in the scene; the differing delays stagger the entrances.
		iTween.MoveFrom(_title.gameObject,iTween.Hash("y",10,"time",1,"delay",0.1,"easetype","easeIn"));
		iTween.MoveFrom(_nextBtn.gameObject,iTween.Hash("x",10,"time",1,"delay",0.1,"easetype","easeIn"));
		iTween.MoveFrom(_moregames.gameObject,iTween.Hash("y",-10,"time",1,"delay",0.7,"easetype","easeIn"));
		iTween.MoveFrom(_homeBtn.gameObject,iTween.Hash("y",-10,"time",1,"delay",0.7,"easetype","easeIn"));
		iTween.MoveFrom(_shareBtn.gameObject,iTween.Hash("x",10,"time",1,"delay",0.8,"easetype","easeIn"));
		
		print(Status.pointsScore +" : StatuspointsScore");
		
		// Incremented before the checks below, so finishing level 3 makes this 4, which stores 4
		// unlocked missions and, if the stored gun count is 2 or less, sets it to 2.
		Status.currentlevel++;
		
		
		
		//levels
		
		if(Status.currentlevel > PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions)){
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions,Status.currentlevel );
		}
		
		//for gun	
		if(Status.currentlevel == 4 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 2){			
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,2);
		}else if(Status.currentlevel == 7 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 3){			
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,3);
		}else if(Status.currentlevel == 9 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 4){			
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,4);
		}else if(Status.currentlevel == 11 && PlayerPrefs.GetInt(GameEnums.unlockdGuns) <= 5){			
			PlayerPrefs.SetInt(GameEnums.unlockdGuns,5);
		}	
		// At 2.5 s the last animation (delay 0.8, time 1) has already ended at 1.8 s.
		Invoke("ShowAd",2.5f);	
	}
	
	private void ShowAd()
	{	
		GameConfigs.Instance.ShowAd();
	}
	
	void Update () {
	
		if( Input.GetMouseButtonDown(0) ){
			// Uses the Camera on this same GameObject.
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
		
			if ( Physics.Raycast( ray, out hit ) ){
				if(hit.transform.name == "nextbtn"){	
					// The target scene name travels through the static Loading.levelName, set
					// before the Loading scene loads.
					Loading.levelName = "UpgradePage";
					Application.LoadLevel("Loading");
				}
				
				if(hit.transform.name == "homeBtn"){	
					Application.LoadLevel("MenuPage");
				}
				
				if(hit.transform.name == "moregames"){	
					Debug.Log("More games..");
				}
				
				if(hit.transform.name == "sharebtn"){	
				}
				
				
				
								
			}
		}
	}
	
	private void foradd()
	{	
		print("LC Ad adding here..............");
		
		CancelInvoke("foradd");
	}
	
	
	private void OnGUI() {
		
		
		guiStyle.fontSize = 20;
		guiStyle.fontStyle = FontStyle.Bold;

		
		// Positions scale with the screen; on 1920×1080 the score sits at about x 549, y 491,
		// headshots lower at y 697 and bonus at y 900.
		GUI.Label (new Rect (Screen.width/3.5f, Screen.height/2.2f, 1000, 1000), Status.pointsScore.ToString(),guiStyle);
		GUI.Label (new Rect (Screen.width/3.5f, Screen.height/1.2f, 1000, 1000), Status.bonus.ToString(),guiStyle);
		GUI.Label (new Rect (Screen.width/3.5f, Screen.height/1.55f, 1000, 1000), Status.headShotsScore.ToString(),guiStyle);

	}	
	
	IEnumerator wait()
	{
		GUI.contentColor = Color.white;	
		yield return new WaitForSeconds(5);
		hidegui = true;
	}
}
