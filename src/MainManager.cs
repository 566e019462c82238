/*
 * Main menu singleton: on Start it finds the scene's MainUI and Ltad_Main objects and starts the
 * "musicBG" music track.
 */
using UnityEngine;
/// <summary>
/// 主界面管理器
/// </summary>
public class MainManager : MonoSingleton<MainManager>
{

    [HideInInspector]
    public MainUI theMainUI;
    [HideInInspector]
    public Ltad_Main theLtadMain;

    void Start()
    {
        theMainUI = FindObjectOfType<MainUI>();
        theLtadMain = FindObjectOfType<Ltad_Main>();
        AudioController.PlayMusic("musicBG");
    }
}
