/*
 * Runs a tutorial overlay. Start hides it at once and, on level 1 only, shows the localized start
 * tip. ShowTutorial raises the panel, fades in the mask and pulsing text and closes the banner.
 * ClickTutorial hides the overlay again, shows the banner and sets the hero to Walk.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using SmartLocalization;

public class LevelTutorial : MonoBehaviour 
{
	public RectTransform TutorialPanel;
	public Image MaskImage;
	public RectTransform TextBG;
	public Text TipText;

	[HideInInspector]
	public int Step;
	
	void Start()
	{
		TutorialPanel.SetSiblingIndex(0);
		MaskImage.DOFade(0, 0);
		TextBG.DOScaleY(0, 0);
		TipText.DOFade(0, 0);

		if (Golbal.LevelID == 1) 
		{
			ShowTutorial(LanguageManager.Instance.GetTextValue ("指引.点击屏幕开始"));
		}
	}

	public void ShowTutorial(string text)
	{
		TutorialPanel.SetSiblingIndex(1);
		MaskImage.DOFade(1, 0.5f);
		TipText.text = text;
		
		TextBG.DOScaleY(1, 0.3f).SetEase(Ease.OutBack);
		TipText.DOFade(0.5f, 0.5f).SetLoops(-1, LoopType.Yoyo);

		LevelManager.Instance.theLtad_Banner.CloseBanner ();
	}
	
	void HideTutorial()
	{
		TutorialPanel.SetSiblingIndex(0);
		MaskImage.DOFade(0, 0.5f);
		
		TextBG.DOScaleY(0, 0.3f).SetEase(Ease.InBack);
		// Kills the endless yoyo fade first; otherwise it would keep running against the fade-out.
		TipText.DOKill();
		TipText.DOFade(0, 0.1f);

		LevelManager.Instance.theLtad_Banner.ShowBanner ();
	}

	public void ClickTutorial()
	{
		HideTutorial();
        LevelManager.Instance.thePlayerController.theHeroState = PlayerController.HeroState.Walk;
	}
}
