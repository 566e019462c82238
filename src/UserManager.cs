/*
 * Gives each install a LeanCloud account. Credentials are created once and kept in the local
 * "user" record, then used to log in, and a failed login falls back to signing up. UpdateUserScore
 * writes a score to the signed-in user and does nothing when there is no current user.
 */
using UnityEngine;
using LeanCloud;

/// <summary>
/// 用户管理.登录,分数更新功能...
/// </summary>
public class UserManager : MonoSingleton<UserManager>
{
	/******
	 * 还原用户名是设备唯一id,密码在首次建立用户时随机生成,[username除0-9之外需要使用英文大小写英文开头],以用于全平台支持.
	 */
	private string username;//手机有手机ID,web有web的ID.
	private string password;

	void Start ()
	{
		InitLocalUser ();
		// When there is no network, no login is tried, so CurrentUser stays null and score updates
		// are skipped.
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			Debug.Log ("网络不可用");
		} else {
			//登陆账号
			Login ();
		}
	}

	void InitLocalUser(){
		//读取数据库是否第一次建立用户
		//查询local中的user
		DateBase.Date date = DateBase.db.SelectKey<DateBase.Date>("dates","user");
		//判断user中的username是否为""
		if(date["username"].ToString() == string.Empty){
			// An empty stored username marks the first launch. The device identifier becomes the
			// username, and a hyphen-free GUID becomes the password; both are saved so later
			// launches reuse them.
			date["username"] = SystemInfo.deviceUniqueIdentifier;
			date["password"] = System.Guid.NewGuid ().ToString ("N");
			DateBase.db.Update<DateBase.Date>("dates",date);
		}
		username = date["username"].ToString();
		password = date["password"].ToString();
	}

	/// <summary>
	/// 使用最直接的用户映射方式
	/// </summary>
	void Register()
	{
		var avUser = new AVUser
		{
			Username = username,
			Password = password
		};

		// New accounts get playerName with a random number from 0 to 999999 appended, and a score
		// of 0.
		avUser.Add("playerName","玩家"+Random.Range(0,1000000));
		avUser.Add("score", 0);

		avUser.SignUpAsync().ContinueWith(t =>
		                                  {
			if (t.IsFaulted || t.IsCanceled)
			{
				Debug.Log ("注册失败!");
			}
			else
			{
				// 注册成功
				Debug.Log("注册成功!");
			}
		});
	}
	
	public void Login(){
		// 登录
		AVUser.LogInAsync(username, password).ContinueWith(t =>
		                                              {
			if (t.IsFaulted || t.IsCanceled)
			{
				// Any login failure, not only a missing account, leads to a signup attempt queued
				// on the main thread.
				Debug.Log ("登录失败!进行用户注册.");
				// 失败.登录失败,初次使用进行用户注册
				Loom.QueueOnMainThread(Register);
			}
			else
			{
				//登录成功...
				Debug.Log ("登录成功!");
			}
		});
	}

	//这里要求必须每次只能更新自己的积分
	public void UpdateUserScore(int score){
		//更新自己分数
		var currentUser = LeanCloud.AVUser.CurrentUser;
		// No user is signed in where the login and the registration failed.
		if(currentUser == null){
			Debug.Log("更新分数失败!");
			return;
		}
		currentUser["score"] = score;
		currentUser.SaveAsync().ContinueWith(t => {
			if(t.IsFaulted||t.IsCanceled){
				Debug.Log("更新分数失败!");
			}else{
				Debug.Log("更新分数成功!");
			}
		});
	}
}
