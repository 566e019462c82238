/*
 * Turns horizontal swipes on the level-select screen into page moves. OnBeginDrag records where
 * the drag started, and OnEndDrag compares that with the end point and tweens LevelGroup one page
 * left or right. OnCompleteDragEnd then re-enables swiping and turns on the toggle for the new
 * page. Start places the group on the page that holds the saved current level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public class LevelScrollGesture : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{
	public RectTransform LevelGroup;
	/// <summary>
	/// Width of one page; page n sits at anchored x = -n * moveDis, so the pages are at 0, -2368,
	/// -4736 and -7104.
	/// </summary>
	int moveDis = 2368; 
	/// <summary>
	/// Index of the shown page into LevelChooseUI.LevelsToggle, kept in step with each page move.
	/// </summary>
	int levelsToggleID;
	Vector2 previousPos;//拖拽之前的坐标位置
	Vector2 currentPos;//拖拽之后的坐标位置
	bool isCanScroll = true;//当其正在左移或右移时不能再拖拽
    LevelChooseUI theLevelChooseUI;

    void Start()
    {
        theLevelChooseUI = FindObjectOfType<LevelChooseUI>();
        InitPos();
    }

    //开始拖动事件
    public void OnBeginDrag(PointerEventData eventData)
    {
        previousPos = eventData.position;
    }

    //结束拖动事件
    public void OnEndDrag(PointerEventData eventData)
    {
        // Drags that end while a tween is running are ignored, and a drag of 10 pixels or less
        // along x does nothing.
        if (isCanScroll)
        {
            currentPos = eventData.position;
            if (currentPos.x > previousPos.x+10)//向右滑时，图片左移
            {
                if(LevelGroup.anchoredPosition.x < -100)//第一个关卡集时无效
                {
                    // Swiping stays locked until the tween completes; the index changes now, but
                    // the toggle only updates in OnCompleteDragEnd.
                    LevelGroup.DOAnchorPos(new Vector2(LevelGroup.anchoredPosition.x + moveDis, 0), 0.5f).SetEase(Ease.OutBack).OnComplete(OnCompleteDragEnd);
                    isCanScroll = false;
                    levelsToggleID--;
                }
            }
            else if(currentPos.x < previousPos.x-10)//向左滑时，图片右移
            {
                // The last page sits at -7104, so a left swipe from there does nothing.
                if(LevelGroup.anchoredPosition.x > -7004)
                {
                    LevelGroup.DOAnchorPos(new Vector2(LevelGroup.anchoredPosition.x - moveDis, 0), 0.5f).SetEase(Ease.OutBack).OnComplete(OnCompleteDragEnd);
                    isCanScroll = false;
                    levelsToggleID++;
                }
            }
          }
    }

    //一次拖拽结束后时调用此方法
    void OnCompleteDragEnd()
    {
        isCanScroll = true;
        theLevelChooseUI.LevelsToggle[levelsToggleID].isOn = true;
        Debug.Log(LevelGroup.anchoredPosition);
    }

    //设置关卡集的初始位置
    void InitPos()
    {
        DateBase.Date date = DateBase.db.SelectKey<DateBase.Date>("dates", "common");
        int currentLevel = (int)date["currectLevelID"];
        Vector2 initPos = Vector2.zero;

		// Maps the saved level to a page: 1–5 gives page 0, 6–15 page 1, 16–30 page 2 and 31–44
		// page 3; for example, level 20 gives page 2 at x = -4736. Level 45 goes back to page 0,
		// and any other value keeps page 0 through the default values.
		if ((currentLevel >= 1) && (currentLevel <= 5))
        {
            levelsToggleID = 0;
            initPos = new Vector2(0, 0);
        }
		else if ((currentLevel >= 6) && (currentLevel <= 15))
        {
            levelsToggleID = 1;
            initPos = new Vector2(-moveDis, 0);
        }
		else if ((currentLevel >= 16) && (currentLevel <= 30))
        {
            levelsToggleID = 2;
            initPos = new Vector2(-2 * moveDis, 0);
        }
		else if ((currentLevel >= 31) && (currentLevel < 45))
        {
            levelsToggleID = 3;
            initPos = new Vector2(-3 * moveDis, 0);
        }
		else if (currentLevel == 45)
        {
            levelsToggleID = 0;
            initPos = new Vector2(0, 0);
        }
		
        theLevelChooseUI.LevelsToggle[levelsToggleID].isOn = true;
        // A zero-duration tween jumps straight to the page without animating.
        LevelGroup.DOAnchorPos(initPos, 0);
    }
}
