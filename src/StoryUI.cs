/*
 * Plays an intro story as a timed sequence of image reveals, each paired with a sound. Start
 * launches the WaitStory coroutine, which first calls InitStory to hide and reposition the images,
 * then brings in images 1 through 6 one step at a time. The "Music" category stays paused from
 * Start until StartGame unpauses it and loads the "LevelChoose" scene. StoryImages must hold at
 * least seven entries.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using SmartLocalization;

public class StoryUI : MonoBehaviour {
    public RectTransform StoryConectPanel;
    public Image[] StoryImages;
    public Button StartBtn;
    public Text ContinueText;
    void Start() {
        // InitStory runs before the coroutine's first yield, so the images are hidden in the first
        // frame. With 3.0, each new panel appears 3 seconds after the previous one.
        StartCoroutine(WaitStory(3.0f));
        StartBtn.gameObject.SetActive(false);
        ContinueText.color = new Color(1, 1, 1, 0);
        // Fades from 0 to full alpha over 1 second and back without end (-1 loops, yoyo), starting
        // after a 1 second delay.
        ContinueText.DOFade(1, 1).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo).SetDelay(1.0f);
        AudioController.PauseCategory("Music", 0);

    }
    private void InitStory() {

        for (int i = 0; i < StoryImages.Length; i++) {
            StoryImages[i].color = new Color(1, 1, 1, 0);
        }
        StoryImages[0].DOFade(1, 2).SetEase(Ease.Linear);
        AudioController.Play("story0");

        // These zero-duration tweens park each image off its final spot; WaitStory later slides it
        // into place, e.g. image 1 moves from x 2050 to 475.
        StoryImages[1].GetComponent<RectTransform>().DOAnchorPos(new Vector2(2050, -440.5f), 0);
        StoryImages[2].GetComponent<RectTransform>().DOAnchorPos(new Vector2(-2250, -1111), 0);
        StoryImages[3].GetComponent<RectTransform>().DOScale(new Vector2(3, 3), 0);
        StoryImages[4].GetComponent<RectTransform>().DOAnchorPos(new Vector2(1780, -1824), 0);
        StoryImages[5].GetComponent<RectTransform>().DOAnchorPos(new Vector2(193, -2850), 0);
    }

    IEnumerator WaitStory(float time) {
        InitStory();
        yield return new WaitForSeconds(time);
        AudioController.Play("story1");
        StoryImages[1].DOFade(1, 0.2f);

        StoryImages[1].GetComponent<RectTransform>().DOAnchorPos(new Vector2(475, -440.5f), 0.5f).SetEase(Ease.InCubic);
        // The start button only shows after the first wait, so skipping is possible from the 3
        // second mark.
        StartBtn.gameObject.SetActive(true);
        yield return new WaitForSeconds(time);

        AudioController.Play("story2");
        StoryImages[2].DOFade(1, 0.2f);
        StoryImages[2].GetComponent<RectTransform>().DOAnchorPos(new Vector2(-324, -1111), 0.5f).SetEase(Ease.InCubic);
        yield return new WaitForSeconds(time);

        AudioController.Play("story3");
        StoryImages[3].DOFade(1, 0.2f);
        StoryImages[3].GetComponent<RectTransform>().DOScale(Vector2.one, 0.3f).SetEase(Ease.OutBounce);
        yield return new WaitForSeconds(time);

        AudioController.Play("story4");

        StoryImages[0].DOFade(0, 0.1f).SetDelay(0.5f);
        StoryImages[1].DOFade(0, 0.1f).SetDelay(0.5f);
        // Moving the panel up to y 733 brings images 4 to 6 into view, while images 0 and 1 fade
        // out after 0.5 seconds.
        StoryConectPanel.DOAnchorPos(new Vector2(0, 733), 0.5f).SetEase(Ease.InCubic);
        StoryImages[4].DOFade(1, 0.2f);
        StoryImages[4].GetComponent<RectTransform>().DOAnchorPos(new Vector2(-542, -1824), 0.5f).SetEase(Ease.InCubic);

        yield return new WaitForSeconds(time);

        AudioController.Play("story5");

        StoryImages[5].DOFade(1, 0.2f);
        StoryImages[5].GetComponent<RectTransform>().DOAnchorPos(new Vector2(203, -1836), 0.5f).SetEase(Ease.InCubic);

        yield return new WaitForSeconds(time);

        AudioController.Play("story6");
        StoryImages[6].DOFade(1, 0.2f);
        StoryImages[6].DOFade(1, 2f);
    }

    /// <summary>
    /// Reverses the music pause made in Start before the next scene loads.
    /// </summary>
    public void StartGame() {
        AudioController.UnpauseCategory("Music", 0);
        Application.LoadLevel("LevelChoose");
    }
}
