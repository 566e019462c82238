/*
 * Keeps a level's on-screen state. Start resets the clock and hides the three panels, and Update
 * counts whole seconds into Golbal.TimeTotal while the game runs. OpenGameOverPanel shows the lose
 * panel or, on a win, scores stars, saves progress to the dates table and shows the win panel.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 关卡界面:生命、金币、计时,以及胜利、失败、暂停面板
/// </summary>
public class LevelUI : MonoBehaviour {
	public Text LifeText;
	public Text GoldText;
	public Text TimeText;

	public GameObject WinPanel;
	// The four stars of the win panel, in the order of the stars1..stars4 flags.
	public GameObject[] WinStars;
	public GameObject LosePanel;
	public GameObject PausePanel;

	private float timeCount;

	void Start () {
		// The level's clock starts from zero each time the level opens.
		timeCount = 0;
		Golbal.TimeTotal = 0;
		TimeText.text = "0";
		RefreshGold ();
		WinPanel.SetActive (false);
		LosePanel.SetActive (false);
		PausePanel.SetActive (false);
	}

	void Update () {
		if (Golbal.IsGameStart && !Golbal.IsGameOver) {
			timeCount += Time.deltaTime;
			// Truncated to whole seconds, so 12.9 s shows 12; the pause panel's timeScale of 0
			// makes deltaTime zero, so the clock stops.
			Golbal.TimeTotal = (int)timeCount;
			TimeText.text = Golbal.TimeTotal.ToString ();
		}
	}

	public void RefreshLife (int life) {
		LifeText.text = life.ToString ();
	}

	public void RefreshGold () {
		GoldText.text = Golbal.GoldCount.ToString ();
	}

	public void OpenGameOverPanel (bool isWin) {
		if (!isWin) {
			LosePanel.SetActive (true);
			return;
		}
		int id = Golbal.LevelID;
		DateBase.Date theLevels = DateBase.db.SelectKey<DateBase.Date> ("dates", "levels");
		// Star 1 is always won. Star 3 needs gold at least the level's goldMax and star 4 a time
		// at most timeMax, so 20 gold against 25 leaves star 3 off.
		bool[] stars = {
			true,
			LevelManager.Instance.thePlayerController.IsStar2,
			Golbal.GoldCount >= (int)theLevels [id + "_goldMax"],
			Golbal.TimeTotal <= (int)theLevels [id + "_timeMax"]
		};
		for (int i = 0; i < stars.Length; i++) {
			WinStars [i].SetActive (stars [i]);
			// A star once won stays won.
			if (stars [i]) {
				theLevels [id + "_stars" + (i + 1)] = true;
			}
		}
		// Keeps the higher of the saved gold and this run's gold.
		theLevels [id + "_gold"] = Mathf.Max ((int)theLevels [id + "_gold"], Golbal.GoldCount);
		// Capped at 45, so winning level 45 unlocks 45 again.
		int nextID = Mathf.Min (id + 1, 45);
		theLevels [nextID + "_isUnlock"] = true;
		DateBase.db.Update<DateBase.Date> ("dates", theLevels);

		DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date> ("dates", "common");
		theCommon ["currectLevelID"] = nextID;
		DateBase.db.Update<DateBase.Date> ("dates", theCommon);
		// AddScore reads the common record afresh, so it runs after the write above.
		LevelManager.Instance.AddScore ();

		WinPanel.SetActive (true);
		LevelManager.Instance.theLtad_Level.ShowGameWinAD ();
	}

	public void OpenPausePanel () {
		PausePanel.SetActive (true);
		Time.timeScale = 0;
		LevelManager.Instance.theLtad_Level.ShowGamePauseAD ();
	}

	public void ClosePausePanel () {
		PausePanel.SetActive (false);
		Time.timeScale = 1;
	}

	public void Restart () {
		// Time is restored before loading, since a pause may have left it at zero.
		Time.timeScale = 1;
		Application.LoadLevel ("Level");
	}

	public void ReturnToLevelChoose () {
		Time.timeScale = 1;
		Application.LoadLevel ("LevelChoose");
	}
}
