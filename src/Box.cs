/*
 * Reacts to a hero attack hitting the box. It spawns a broken effect, plus a gold effect when
 * IsHaveGold is set, then either destroys the box or plays its broken animation. Each break is
 * also counted toward a stored achievement that adds score once.
 */
using UnityEngine;

public class Box : MonoBehaviour
{

	private Transform trans;
	private Animator animator;

	[HideInInspector]
	public bool IsHaveGold;
	[HideInInspector]
	public bool IsDestroyBox;
	
	void Start ()
	{
		trans = transform;
		// The animator is cached here for the branch that keeps the box in the scene and plays
		// "broken".
		animator = trans.GetComponentInChildren<Animator>();
	}

	void Update ()
	{
	
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		switch (col.tag) {
		case "heroAttack":
			Instantiate (LevelManager.Instance.effect_other_broken, trans.position, Quaternion.identity);
			if (IsHaveGold) {
				// The gold effect spawns 0.1 units above the box, so a box at (2, 3) spawns it at
				// (2, 3.1).
				Vector2 pos = new Vector2 (trans.position.x, trans.position.y + 0.1f);
				Instantiate (LevelManager.Instance.effect_other_gold, pos, Quaternion.identity);
			}
			if(IsDestroyBox){
				Destroy(trans.gameObject);
			}else {
				animator.Play ("broken");
				// This branch leaves the box in the scene but removes its child BoxCollider2D.
				Destroy(trans.GetComponentInChildren<BoxCollider2D>());
			}
			
			//成就[打破宝箱]
			DateBase.Date date = DateBase.db.SelectKey<DateBase.Date>("dates", "achievement_brokenBox01");
			date["value"] = (int)date["value"] + 1;
			// The "start" check means the 100 points are added only once; after the state becomes
			// "complete", later breaks still count but add no score.
			if ((int)date["value"] >= (int)date["maxValue"] && date["state"].ToString() == "start") {
				date["state"] = "complete";
				//领取成就积分
				DateBase.Date commonDate = DateBase.db.SelectKey<DateBase.Date> ("dates", "common");
				//增加积分
				commonDate["score"] = (int)commonDate["score"] + 100;
				//更新数据
				DateBase.db.Update<DateBase.Date> ("dates", commonDate);
			}
			// The counter is saved on every break, whether or not the achievement completed.
			DateBase.db.Update<DateBase.Date>("dates", date);
			break;
		}
	}
}
