/*
  This file handles the correct region initialization.(It temporarily supports only these two regions.(CN & US))

  To understand why this is necessary, see here: https://github.com/leancloud/csharp-sdk/issues/44
*/

using UnityEngine;
using LeanCloud;

public class LeanCloudRegionInit : MonoBehaviour
{
  AVInitializeBehaviour theAVinit;

  /// <summary>
  /// Runs in Awake so the ID, key and region are set before Start-time code such as UserManager
  /// logs in.
  /// </summary>
  void Awake()
  {
    // Assumes an AVInitializeBehaviour exists in the scene.
    theAVinit = FindObjectOfType<AVInitializeBehaviour>();
    SwitchRegion();
  }

  void SwitchRegion()
  {
    // Any Chinese system language selects the CN region; every other language uses USWest.
    if (Application.systemLanguage == SystemLanguage.Chinese ||
        Application.systemLanguage == SystemLanguage.ChineseSimplified ||
        Application.systemLanguage == SystemLanguage.ChineseTraditional)
    {
      theAVinit.applicationID = "YOUR_CN_APP_ID";
      theAVinit.applicationKey = "YOUR_CN_APP_KEY";
      AVClient.SwitchAVRegion(AVClient.AVRegion.CN);
    }
    else
    {
      theAVinit.applicationID = "YOUR_US_APP_ID";
      theAVinit.applicationKey = "YOUR_US_APP_KEY";
      AVClient.SwitchAVRegion(AVClient.AVRegion.USWest);
    }
  }
}
