/*
 * Shows each achievement's progress from the local database and lets the player claim finished
 * ones. Start sets the title's endless wobble, loads the two reward effect prefabs and then calls
 * Refresh, so the prefabs are in place before any GetReward call. Refresh reads one record per
 * entry in Achievements and shows or hides that entry's reward, progress bar and claim button by
 * the record's state. GetReward sets the record to "end", adds the reward to the shared "common"
 * record, plays a flying effect from the pointer to EffectEndPos and calls Refresh again so the
 * button disappears.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using com.ktplay.autonavi;
using iBoxDB.LocalServer;

public class AchievementUI : MonoBehaviour {

	public RectTransform Title;
	public Transform[] Achievements;
	public RectTransform EffectEndPos;
	private Vector3 inputPos;
	GameObject effect_ui_reward01;
	GameObject effect_ui_reward02;

	// Use this for initialization
	void Start () {

		// A zero-length tween snaps the title to -2 degrees first, so the yoyo loop below swings
		// it between -2 and 2; SetUpdate(true) keeps both running when Time.timeScale changes.
		Title.DORotate (new Vector3 (0, 0, -2), 0).SetUpdate (true);
		Title.DORotate (new Vector3 (0, 0, 2), 1)
			.SetEase (Ease.InOutSine)
				.SetLoops (-1, LoopType.Yoyo)
				.SetUpdate (true);
		effect_ui_reward01 = Resources.Load ("effect/ui/effect_ui_reward01", typeof(GameObject)) as GameObject;
		effect_ui_reward02 = Resources.Load ("effect/ui/effect_ui_reward02", typeof(GameObject)) as GameObject;
		Refresh ();
	}
	void Refresh(){
		for (int i = 0; i < Achievements.Length; i++) {
			// The record key is built from the child's object name, e.g. a child named "kill10"
			// reads "achievement_kill10".
			DateBase.Date achievementDate = DateBase.db.SelectKey<DateBase.Date> ("dates", "achievement_"+Achievements[i].name);
			// Expects each achievement object to have children slot/reward/Text, progress/Text and
			// getBtn.
			Transform reward = Achievements [i].Find ("slot").Find("reward");
			Text number = reward.Find ("Text").GetComponent<Text> ();
			Slider progress = Achievements [i].Find ("progress").GetComponent<Slider> ();
			Text progressText = progress.transform.Find ("Text").GetComponent<Text> ();
			Transform getBtn = Achievements [i].Find ("getBtn");


			// Only "start", "complete" and "end" are handled; any other state logs an error and
			// leaves that entry's objects as they were.
			switch (achievementDate ["state"].ToString ()) {
			case "start":
				reward.gameObject.SetActive (false);
				number.text = "X" + achievementDate ["rewardValue"];
				progress.gameObject.SetActive (true);
				// Stored values are cast to int, so the slider shows whole steps, e.g. value 3 of
				// max 10 gives "3/10".
				progress.maxValue = (int)achievementDate ["maxValue"];
				progress.value = (int)achievementDate ["value"];
				progressText.text = progress.value + "/" + progress.maxValue;
				getBtn.gameObject.SetActive (false);
				break;
			case "complete":
				reward.gameObject.SetActive (false);
				number.text = "X" + achievementDate ["rewardValue"];
				progress.gameObject.SetActive (false);
				progressText.text = progress.value + "/" + progress.maxValue;
				getBtn.gameObject.SetActive (true);
				break;
			case "end":
				reward.gameObject.SetActive (false);
				progress.gameObject.SetActive (false);
				getBtn.gameObject.SetActive (false);
				break;
			default:
				Debug.LogError ("Achievement State Is Error!");
				break;
			}
		}
	}
	public void GetReward(string name){
		DateBase.Date achievementDate = DateBase.db.SelectKey<DateBase.Date> ("dates", "achievement_"+name);
		// The state is saved as "end" before the reward is applied, so an unknown reward type
		// still closes the achievement without paying anything.
		achievementDate ["state"] = "end";
		DateBase.db.Update<DateBase.Date> ("dates", achievementDate);	
		DateBase.Date commonDate = DateBase.db.SelectKey<DateBase.Date>("dates","common");
		switch (achievementDate ["rewardType"].ToString ()) {
		case "life":
			// Example: life 3 with rewardValue 5 is saved as 8.
			commonDate ["life"] = (int)commonDate ["life"] + (int)achievementDate ["rewardValue"];
			DateBase.db.Update<DateBase.Date>("dates",commonDate);
			break;
		case "gem":
			commonDate ["gem"] = (int)commonDate ["gem"] + (int)achievementDate ["rewardValue"];
			DateBase.db.Update<DateBase.Date>("dates",commonDate);
			break;
		default:
			Debug.LogError ("Wrong RewardType!");
			break;
		}
		RewardAddEffect ();
		Refresh ();
	}
	/// <summary>
	/// 奖励增加特效
	/// </summary>
	void RewardAddEffect()
	{
		// The effect starts where the pointer is, moved to EffectEndPos's depth so it travels in
		// one plane.
		inputPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		inputPos.z = EffectEndPos.position.z;
		GameObject effectInputInstance = Instantiate(effect_ui_reward01,inputPos,Quaternion.identity)as GameObject;
		Vector3[] wayPoint = new Vector3[2];
		// A random middle point within x ±5 and y ±3 bends the CatmullRom path differently each
		// time; the 4-second move ends 2 seconds before the instance is destroyed.
		wayPoint[0] = new Vector3(Random.Range(-5f,5f),Random.Range(-3f,3f),EffectEndPos.position.z);
		wayPoint[1] = EffectEndPos.position;
		effectInputInstance.transform.DOPath(wayPoint,4,PathType.CatmullRom).OnComplete(OnRewardMoveComplete);
		Destroy(effectInputInstance.gameObject,6);
	}
	/// <summary>
	/// 奖励图标运动完成回调
	/// </summary>
	void OnRewardMoveComplete()
	{
		// The arrival burst is spawned at the end point and is not destroyed here.
		Instantiate (effect_ui_reward02, EffectEndPos.position, Quaternion.identity);
	}

	public void ReturnToLevelChoose(){
		Application.LoadLevel ("LevelChoose");
	}
	
}
