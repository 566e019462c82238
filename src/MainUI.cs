/*
 * Main menu UI: on Start it sets a looping sway on the button background and hides the quit panel.
 * Button handlers load scenes by name, open or close the quit panel by scaling it, or quit.
 */
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine;
/// <summary>
/// 主界面UI
/// </summary>
public class MainUI : MonoBehaviour
{
    public RectTransform ButtonBG;
    public RectTransform QuitGamePanel;
    void Start()
    {
        // A zero-length tween snaps the background to -2 degrees, so the yoyo loop below swings
        // evenly from -2 to 2. SetUpdate(true) keeps both tweens running while timeScale is 0.
        ButtonBG.DORotate(new Vector3(0f, 0f, -2f), 0f).SetUpdate(true);
        ButtonBG.DORotate(new Vector3(0f, 0f, 2f), 1f).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo).SetUpdate(true);
        QuitGamePanel.localScale = Vector2.zero;
    }
    /// <summary>
    /// 进入关卡选择地图
    /// </summary>
    public void StartGame()
    {
        DateBase.Date date = DateBase.db.SelectKey<DateBase.Date>("dates", "common");

        // The first-play flag is cleared and saved before Story loads, so the story plays once.
        // Later calls go to LevelChoose.
        if ((bool)date["isFirstPlay"])
        {
            date["isFirstPlay"] = false;
            DateBase.db.Update<DateBase.Date>("dates", date);

            Application.LoadLevel("Story");
        }
        else
        {
            Application.LoadLevel("LevelChoose");
        }
    }
    /// <summary>
    /// 进入关卡0
    /// </summary>
    public void OpenCredits()
    {
        Golbal.LevelID = 0;
        Application.LoadLevel("Level");
    }
    /// <summary>
    /// 开启退出游戏面板
    /// </summary>
    public void OpenQuitGamePanel()
    {
        QuitGamePanel.DOScale(Vector2.one, 0.3f).SetEase(Ease.OutBack);
    }

    /// <summary>
    /// 关闭退出游戏面板
    /// </summary>
    public void CloseQuitGamePanel()
    {
        QuitGamePanel.DOScale(Vector2.zero, 0.3f).SetEase(Ease.InBack);
    }
    /// <summary>
    /// 退出游戏
    /// </summary>
    public void QuitGame()
    {
        Application.Quit();
    }
}
