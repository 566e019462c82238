/*
 * When the start scene begins, launches a coroutine that waits the inspector-set number of seconds
 * and then loads the scene named in loadName. Meanwhile it sends a "game" analytics event with the
 * channel and version, initializes DOTween and switches the LeanCloud client to the Public_US
 * region.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using LeanCloud;

public class StartUp : MonoBehaviour
{

    [Header("//要加载的场景:")]
    public string loadName;
    [Header("//多少秒后加载:")]
    [Range(0, 5)]
    public float time;

    [Header("//分发的渠道:")]
    //游戏分发渠道
    public ChannelID theChannel;
    public enum ChannelID
    {
        Test,
        AppStore,
        Android_360,
        Android_xiaomi,
        Android_CM,
        Android_MM,
        Android_GooglePlay
    }

    void Start()
    {
        StartCoroutine(WaitLoadApplication());

        #region Analytics统计
        Analytics.CustomEvent("game", new Dictionary<string, object>
        {
            { "channel", theChannel.ToString() },
            //游戏版本
            { "version","v1.0.0"}
        });
        #endregion

        // Recycling is off, safe mode is on and only errors are logged.
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

        AVClient.SwitchAVRegion(AVClient.AVRegion.Public_US);
    }

    IEnumerator WaitLoadApplication()
    {
        // time is limited to 0–5 seconds in the inspector. A value of 0 still yields before the
        // load happens.
        yield return new WaitForSeconds(time);

        Application.LoadLevel(loadName);
    }
}
