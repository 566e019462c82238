/*
 * Shows two kinds of pop-ups from prefabs loaded in Awake: a toast that scales in, fades out over
 * 2 seconds and destroys itself, and a buy dialog whose cancel and submit buttons both close it.
 * ShowBuyDialog returns the submit button so the caller can attach the purchase action. The dialog
 * references are kept in fields, so CloseTipsDialog acts on the most recently opened dialog.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class TipsManager : MonoSingleton<TipsManager> {
	private GameObject tipsObj;
	private GameObject theTipsObj;
	private Image tipsImage;
	private Text tipsText;


	private GameObject tipsDialogObj;
	private GameObject theTipsDialogObj;
	private RectTransform tipsDialogBG;
	private Button tipsDialogSubmitBtn;
	private Button tipsDialogCancelBtn;
	private Image tipsDialogCostTypeImage;
	private Text tipsDialogPriceText;
	private Text tipsDialogText;

	void Awake () {
		tipsObj = Resources.Load ("tip/Tips")as GameObject;
		tipsDialogObj = Resources.Load ("tip/TipsDialog")as GameObject;
	}

	/// <summary>
	/// 提示信息（特殊说明）
	/// </summary>
	/// <param name="text">提示文本（必填）.</param>
	/// <param name="type">提示类型（选填）.</param>
	public void ShowTips (string text, int type = -1) {
		AudioController.Play ("tipsNo");

		theTipsObj = Instantiate (tipsObj);
		tipsImage = theTipsObj.transform.Find ("bg")
			.GetComponent<Image>();

		tipsText = tipsImage.transform
			.Find ("Text")
			.GetComponent<Text>();

		// A zero-length tween snaps the scale to 0, so the next 0.2 s OutBack tween pops the toast
		// in.
		tipsImage
			.GetComponent<RectTransform> ()
			.DOScale (0f,0f);

		tipsImage
			.GetComponent<RectTransform> ()
			.DOScale (1f,0.2f)
			.SetEase (Ease.OutBack);

		tipsImage
			.DOFade (1f,0f);

		tipsImage
			.DOFade (0f,2f)
			.SetEase (Ease.InCubic);

		// Type 0 gives white, 1 gives green and -1 (the default) gives red; any other value keeps
		// the prefab's text color.
		switch (type) {
			case 0:
			tipsText.DOColor (Color.white,0f);
			break;
			case 1:
			tipsText.DOColor (Color.green,0f);
			break;
			case -1:
			tipsText.DOColor (Color.red,0f);
			break;
		}
		tipsText.text = text;

		tipsText.DOFade (0f, 2f)
			.SetEase (Ease.InCubic);
		
		// The 2 s delay matches the length of the fade.
		Destroy (theTipsObj,2);

	}

	public Button ShowBuyDialog (string costType, string price) {
		AudioController.Play ("buttonClick_paper");
		theTipsDialogObj = Instantiate (tipsDialogObj);
		tipsDialogBG = theTipsDialogObj.transform.Find ("bg")
			.GetComponent<RectTransform> ();

		Button submitBtn = tipsDialogBG.Find("submitBtn")
			.GetComponent<Button> ();

		Button cancelBtn = tipsDialogBG.Find("cancelBtn")
			.GetComponent<Button> ();

		Image costTypeImage = tipsDialogBG.Find ("costType")
			.GetComponent<Image> ();

		Text priceText = tipsDialogBG.Find ("price")
			.GetComponent<Text> ();

		Text dialogText = tipsDialogBG.Find ("Text")
			.GetComponent<Text> ();

		dialogText.text = "Are you sure want to buy it?";

		// The sprite comes from a prefab named after costType under ui/common.
		costTypeImage.sprite = Golbal.GetSprite ("ui/common/" + costType);
		priceText.text = price;

		tipsDialogBG
			.DOScale (0f, 0f);
		
		tipsDialogBG
			.DOScale (1f, 0.2f)
			.SetEase (Ease.OutBack);

		// Both buttons share the close handler; listeners the caller adds to the returned submit
		// button run alongside it.
		cancelBtn.onClick.AddListener(CloseTipsDialog);
		submitBtn.onClick.AddListener(CloseTipsDialog);

		return submitBtn;
	}
	

	void CloseTipsDialog () {
		tipsDialogBG
			.DOScale (0f, 0.2f)
			.SetEase (Ease.InBack);

		Destroy (theTipsDialogObj, 0.2f);
	}
}
