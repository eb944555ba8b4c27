/*
 * Builds the mission-select screen from saved progress and starts the chosen mission. Start reads
 * the stored unlocked count and, for each of the 12 slots, shows or hides AllLevels[i] and flips
 * the sprite and collider on its parent, so AllLevels needs at least 12 entries. Update matches a
 * clicked object named "level1" to "level12" against the same count before loading it.
 */
using UnityEngine;

public class MissionSelectPage1 : MonoBehaviour {
	
	
	private GameObject levels;
	public GameObject[] AllLevels;
	
	public GameObject _levels;
	public GameObject _homeBtn;
	public GameObject _moregamesBtn;
	public GameObject _title;
	#region Campign Mode Variables
	int totalMissions = 12;
	[HideInInspector]
	public int totalUnlockedLevels;
	
	public static string lvlName;	
	#endregion
		
	void Awake () {

	}
	
	void Start () 
	{
			

		iTween.MoveFrom(_title.gameObject,iTween.Hash("y",10,"time",1f,"delay",0.1,"easetype","easeIn"));
		iTween.FadeFrom(_levels.gameObject,iTween.Hash ("alpha", 0,"time",1f,"delay",0.5,"easetype","easeIn"));
		// MoveTo, unlike the MoveFrom calls, moves these buttons from their placed position to y
		// -2.8.
		iTween.MoveTo(_homeBtn.gameObject,iTween.Hash("y",-2.8,"time",1f,"delay",0.7,"easetype","easeIn"));
		iTween.MoveTo(_moregamesBtn.gameObject,iTween.Hash("y",-2.8,"time",1f,"delay",0.8,"easetype","easeIn"));

		
		totalUnlockedLevels = PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions, 1);
		for(int i =0; i < totalMissions; i++){
			
			// The first N entries are unlocked, so N = 3 opens indices 0 to 2. With no stored
			// value GetInt returns 1, so a new player has the first mission open.
			if(i<totalUnlockedLevels){
				print("fals::"+totalUnlockedLevels);
				//hilights the levels in scene
				AllLevels[i].SetActive(true);
				
				// For an open slot the parent's sprite is hidden and its collider is disabled, so
				// the parent no longer catches the raycast in Update.
				AllLevels[i].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = false;
				AllLevels[i].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = false;
			}else{
				print("truee ...");
				
				//dimns the level in scene
				AllLevels[i].transform.parent.gameObject.GetComponent<SpriteRenderer>().enabled = true;
				// A locked slot keeps the parent's sprite and collider, and its child is hidden.
				AllLevels[i].transform.parent.gameObject.GetComponent<BoxCollider>().enabled = true;
				
				AllLevels[i].SetActive(false);
			}
			
		}
	}

	void Update () {
		
		if( Input.GetMouseButtonDown(0) ){
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
		
			if ( Physics.Raycast( ray, out hit ,1000 ) )
			{
				//for mission select
				for (int i = 1; i <= totalMissions; i++)
				{
					// Names are 1-based while AllLevels is 0-based, so "level1" matches
					// AllLevels[0]; with 3 unlocked, level1 to level3 load and a click on level4
					// does nothing.
					if(hit.transform.name == "level"+i  && i <=  totalUnlockedLevels ){	
						Loading.levelName = "level" + i;
						// Set here so the completion and failure pages work from the mission that
						// was picked.
						Status.currentlevel = i;
						Application.LoadLevel("Loading");
					}
				}
				
				//home button
				if(hit.transform.name == "homebtn"){
					Application.LoadLevel("MenuPage");
				}
				
				//moregames button
				if(hit.transform.name == "moregames"){
					print("moregame............");
				}
				
			}		
			
			
		}		
		
	}
	
	
}
