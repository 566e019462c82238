/*
 * Runs a rename dialog by scaling a panel in and out. On submit, the typed name is saved as the
 * current LeanCloud user's playerName, and the leaderboard's own-name label is then updated.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Rename : MonoBehaviour
{
	public RectTransform RenamePanel;
	public Text UserNewName;

	void Start(){
		// The panel starts at zero scale and stays hidden until OpenRenamePanel tweens it to 1.
		RenamePanel.localScale = Vector2.zero;
	}

	public void OpenRenamePanel(){
		RenamePanel.DOScale(1,0.3f).SetEase(Ease.OutBack);
	}

	public void CloseRenamePanel(){
		RenamePanel.DOScale(0,0.3f).SetEase(Ease.InBack);
	}

	public void SubmitPlayerName(){
		// An empty name shows a localized tip and leaves the panel open.
		if (string.IsNullOrEmpty (UserNewName.text)) {
			TipsManager.Instance.ShowTips(SmartLocalization.LanguageManager.Instance.GetTextValue("Tips.请输入名称"),-1);
		} else {
			CloseRenamePanel();
			UpdatePlayerName(UserNewName.text);
		}
	}

	void UpdatePlayerName(string name){
		//更新Leancloud
		LeanCloud.AVUser _avUser = LeanCloud.AVUser.CurrentUser;
		// No user is signed in where the login and the registration failed.
		if (_avUser == null) {
			Debug.Log ("更新名称失败!");
			return;
		}
		_avUser["playerName"] = name;
		_avUser.SaveAsync().ContinueWith(t => {
			if (t.IsFaulted || t.IsCanceled) {
				Debug.Log ("更新名称失败!");
			} else {
				// 保存成功
				Debug.Log ("更新名称成功!");
				// The save callback runs off the main thread, so the label update is queued. That
				// update goes through LeaderboardUI.Instance, so the leaderboard's singleton has
				// to exist then.
				Loom.QueueOnMainThread (RefreshPlayerName);
			}
		});
	}

	void RefreshPlayerName(){
		//刷新Leaderboard界面名称
		LeaderboardUI.Instance.UserSelf.Find ("name").GetComponent<Text> ().text = LeanCloud.AVUser.CurrentUser.Get<string>("playerName").ToString();
	}
}
