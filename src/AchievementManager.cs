using UnityEngine;

/// <summary>
/// Empty component; achievement state lives in the records AchievementUI reads.
/// </summary>
public class AchievementManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
