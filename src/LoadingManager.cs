/*
 * Shows a loading overlay from a prefab and removes it on LoadStop, on LoadError, or by itself
 * after 7 seconds; LoadError also shows a red failure tip.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class LoadingManager : MonoSingleton<LoadingManager> {
	[HideInInspector]
	public GameObject LoadObj;

	private GameObject loadPrefab;

	void Awake () {
		loadPrefab = Resources.Load ("loading/Loading")as GameObject;
	}

	public void LoadStart () {
		LoadObj = Instantiate (loadPrefab);
		StartCoroutine ("WaitDestroy");
	}

	public void LoadStop () {
		// Stops the 7 s timer so it can't later destroy an overlay from a newer LoadStart.
		StopCoroutine ("WaitDestroy");
		Destroy (LoadObj);
	}

	public void LoadError () {
		StopCoroutine ("WaitDestroy");
		Destroy (LoadObj);
		MonoSingleton<TipsManager>.Instance.ShowTips ("网络加载失败,请重试!",-1);
	}

	IEnumerator WaitDestroy () {
		yield return new WaitForSeconds (7f);
		LoadStop ();
	}
}
