/*
 * Holds static per-level game state shared across scripts, plus helpers that find a descendant by
 * name and take a sprite from a loaded prefab.
 */
using UnityEngine;

public class Golbal : MonoBehaviour {
	//关卡ID
	public static int LevelID = 0;

	//当前关卡钱币数
	public static int GoldCount;

    //当前杀敌数量
    public static int KilledMonster;

    //当前关卡总时间
    public static int TimeTotal;

	//遍历查找对象
	public static Transform FindChildren(Transform _parent,string _name) {
		// The parent itself is included in this search; the first match wins, and null means no
		// match.
		foreach (Transform child in _parent.GetComponentsInChildren<Transform>()) {
			if (child.name == _name) {
				return child;
			}
		}
		return null;
	}

	public static bool IsGameStart;
	public static bool IsGameOver;

	public static Sprite GetSprite (string path) {
		GameObject _go = Resources.Load (path) as GameObject;
		return _go.GetComponent<SpriteRenderer>().sprite;
	}
}
