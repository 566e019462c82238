using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 把其他线程(如LeanCloud的回调)的操作交给主线程执行
/// </summary>
public class Loom : MonoBehaviour
{
	static readonly List<Action> queued = new List<Action>();

	/// <summary>
	/// Safe from any thread; the action runs in a Loom's next Update on the main thread.
	/// </summary>
	public static void QueueOnMainThread(Action action)
	{
		lock (queued) {
			queued.Add(action);
		}
	}

	void Update()
	{
		Action[] actions;
		lock (queued) {
			actions = queued.ToArray();
			queued.Clear();
		}
		foreach (Action action in actions) {
			action();
		}
	}
}
