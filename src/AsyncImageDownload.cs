/*
 * Starts a coroutine that fetches an image from a URL and, when no error comes back, puts its
 * texture on the given RawImage; a failure is only logged.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// 异步下载图片并显示到RawImage上
/// </summary>
public class AsyncImageDownload : MonoSingleton<AsyncImageDownload>
{
	public void SetAsyncImage(string url, RawImage image)
	{
		StartCoroutine(DownloadImage(url, image));
	}

	IEnumerator DownloadImage(string url, RawImage image)
	{
		WWW www = new WWW(url);
		yield return www;
		if (string.IsNullOrEmpty(www.error)) {
			image.texture = www.texture;
		} else {
			Debug.Log("图片下载失败:" + www.error);
		}
	}
}
