/*
 * Shows a promotion panel when the LeanCloud "MoreGames" record has a higher showId than the one
 * stored locally. The record is only fetched when the network is reachable. Its open URL, picture
 * URL and picture name feed the panel, the open button and an analytics event.
 */
using UnityEngine;
using UnityEngine.UI;
using LeanCloud;
using System.Collections.Generic;

public class MoreGamesUI : MonoBehaviour
{
	public RectTransform MoreGamePanel;
	public RawImage PictureRawImage;
	public Button OpenBtn,CloseBtn;

	private int moreGameID_local;
	private int moreGameID_server;
	private string moreGame_openUrl;
	private string moreGame_pictureUrl;
	private string moreGame_gameName;

	void Start ()
	{
		MoreGamePanel.gameObject.SetActive (false);
		OpenBtn.onClick.AddListener (OpenURL);
		CloseBtn.onClick.AddListener (CloseMoreGamePanel);
		//网络正常
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			IsShowMoreGame ();
		}
	}

	void IsShowMoreGame(){
		LeanCloud.AVQuery<LeanCloud.AVObject> query_MoreGames = new LeanCloud.AVQuery<LeanCloud.AVObject>("MoreGames");
		
		query_MoreGames.GetAsync("5640397460b2626520dbc374").ContinueWith(t => {
			if(!t.IsFaulted && !t.IsCanceled){
				AVObject obj = t.Result;
				moreGameID_server = obj.Get<int>("showId");
				moreGame_openUrl = obj.Get<string>("openUrl");
				AVFile picture = obj.Get<AVFile>("picture");
				moreGame_pictureUrl = picture.Url.ToString();
				moreGame_gameName = picture.Name;
				// The fields above are set on the callback thread, while local database access and
				// the panel are handled on the main thread through Loom.
				Loom.QueueOnMainThread(() => {
					//读取本地是否需要显示moreGame
					DateBase.Date date = DateBase.db.SelectKey<DateBase.Date>("dates", "moreGames");
					moreGameID_local = (int)date["showId"];
					// Each showing raises the local showId by one, not to the server value. With
					// local 1 and server 3, the panel shows on two launches, saving 2 and then 3.
					if(moreGameID_local < moreGameID_server){
						AsyncImageDownload.Instance.SetAsyncImage(moreGame_pictureUrl,PictureRawImage);
						ShowMoreGamePanel();
						moreGameID_local = moreGameID_local + 1;
						date["showId"] = moreGameID_local;
						DateBase.db.Update<DateBase.Date>("dates",date);
					}
				});
			}else{
				Debug.Log(t.Exception);
			}
		});
	}

	void ShowMoreGamePanel(){
		MoreGamePanel.gameObject.SetActive (true);
	}

	void CloseMoreGamePanel(){
		MoreGamePanel.gameObject.SetActive (false);
	}

	void OpenURL(){
		Application.OpenURL (moreGame_openUrl);
		string eventID = "moreGames";
		Dictionary<string,object> dict = new Dictionary<string, object>();
		dict.Add("gameName",moreGame_gameName);
		// Records which game was opened as a Unity Analytics custom event.
		UnityEngine.Analytics.Analytics.CustomEvent(eventID,dict);
	}
}
