using UnityEngine;

/// <summary>
/// Script of the "Loading" scene: loads the level that the page before named.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
