/*
 * Builds the leaderboard from LeanCloud user records. One query fills up to 30 rows by descending
 * score. A chain of two queries (GetRank1, then GetRank2) works out the current user's rank,
 * storing partial counts in rank1 and rank2 that RefreshSelf adds together. The query callbacks
 * run off the main thread, so UI work is queued through Loom.QueueOnMainThread.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using DG.Tweening;

public class LeaderboardUI : MonoSingleton<LeaderboardUI>
{
	public Transform[] UserArry;
	public Transform UserSelf;

	/// <summary>
	/// Holds the top-30 result; RefreshLeaderboard reads it once the query finishes.
	/// </summary>
	private IEnumerable<LeanCloud.AVUser> avUserArry;

	private int rank1,rank2;
	
	void Start ()
	{
		GetRank1To30 ();
		GetSelfRank ();
	}
	
	public void ReturnToMain(){
		Application.LoadLevel ("LevelChoose");
	}

	void GetRank1To30(){
		LeanCloud.AVUser.Query.OrderByDescending("score")
			.Limit(30)
				.FindAsync().ContinueWith(t =>
		                        {
			// 类型为 IEnumerable<AVUser>
			if(!t.IsFaulted && !t.IsCanceled){
				avUserArry = t.Result;
				Loom.QueueOnMainThread(() => {
					LoadingManager.Instance.LoadStop();
					//刷新排行榜数据
					RefreshLeaderboard();
				});	
			}
		});
	}

	void RefreshLeaderboard(){
		for(int i=0;i<avUserArry.Count();i++){
			// Results beyond the UserArry slots are skipped, and when there are fewer results, the
			// extra rows keep their current text.
			if(i<UserArry.Length){
				UserArry[i].Find("name").GetComponent<Text>().text = avUserArry.ElementAt(i).Get<string>("playerName").ToString();
				UserArry[i].Find("score").GetComponent<Text>().text = avUserArry.ElementAt(i).Get<int>("score").ToString();
			}
		}
	}

	public void GetSelfRank(){
		LoadingManager.Instance.LoadStart ();
		GetRank1 ();
	}

	void GetRank1(){
		//第一次查询：获取大于自己的对象个数
		// No user is signed in where the login and the registration failed.
		if(LeanCloud.AVUser.CurrentUser == null){
			// Without a signed-in user, the rank queries never run and the loading indicator shows
			// an error.
			LoadingManager.Instance.LoadError();
			return;
		}
		LeanCloud.AVUser.Query.WhereGreaterThan("score",LeanCloud.AVUser.CurrentUser.Get<int>("score"))
			.FindAsync().ContinueWith(t =>
		                        {
			//类型为 List<AVUser>
			if(!t.IsFaulted && !t.IsCanceled){
				var _avUserArry = t.Result;
				// rank1 counts users with a strictly higher score, so 0 means no one scores above
				// the current user.
				rank1 = _avUserArry.Count();    //结果为 0 或者 n
				Loom.QueueOnMainThread(GetRank2);
			}else{
				Loom.QueueOnMainThread(() => {
					LoadingManager.Instance.LoadError();		
				});
			}
		});
	}

	/// <summary>
	/// Among users tied on score, ordered by updatedAt ascending, rank2 is the current user's
	/// 1-based position. If the query fails or the user isn't found, RefreshSelf is not queued.
	/// </summary>
	void GetRank2(){
		//第二次查询：上述对象中按照更新时间排序（id为updatedAt）并查找自己的顺位
		LeanCloud.AVUser.Query
			.WhereEqualTo("score",LeanCloud.AVUser.CurrentUser.Get<int>("score"))
				.OrderBy("updatedAt")
				.FindAsync().ContinueWith(t =>
		                          {
			if(!t.IsFaulted && !t.IsCanceled){
				var _avUserArry = t.Result;
				for(int i=0;i<_avUserArry.Count();i++){
					if(LeanCloud.AVUser.CurrentUser.Username == _avUserArry.ElementAt(i).Username){
						rank2 = i+1;
						Loom.QueueOnMainThread(() => {
							RefreshSelf();
						});
						break;
					}
				}
			}
		});
	}

	/// <summary>
	/// The rank adds both counts: 4 users above and second among ties gives 4 + 2 = 6.
	/// </summary>
	void RefreshSelf(){
		//查询到的自己的名次
		string _rank = (rank1 + rank2).ToString ();
		//刷新自己的数据
		UserSelf.Find("name").GetComponent<Text>().text = LeanCloud.AVUser.CurrentUser.Get<string>("playerName").ToString();
		UserSelf.Find("score").GetComponent<Text>().text = LeanCloud.AVUser.CurrentUser.Get<int>("score").ToString();
		UserSelf.Find("rank").GetComponent<Text>().text = _rank;
		LoadingManager.Instance.LoadStop ();		
	}
}
