/*
 * Syncs the music and sound toggles with the stored common settings and each audio category's
 * volume. A toggle that is on means muted: a stored true shows the toggle off and plays at volume
 * 1. Clicks save the new setting through the common record read in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using iBoxDB.LocalServer;

public class SoundSetup : MonoBehaviour {
	public Toggle musicToggle;
	public Toggle soundToggle;
	
	/// <summary>
	/// Read once in Start; each toggle change updates and saves this same copy.
	/// </summary>
	DateBase.Date theCommon;
	
	void Start () {
		theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
		InitSound();
		EventTriggerListener.Get(musicToggle.gameObject).onClick = OnMusicChanged;
		EventTriggerListener.Get(soundToggle.gameObject).onClick = OnSoundChanged;
	}
	
	public void OnMusicChanged(GameObject go){
		Toggle toggle = go.GetComponent<Toggle>();
		// Off means play, so volume 1 and true are stored; on means mute, so volume 0 and false
		// are stored.
		bool isMusicPlay = toggle.isOn;
		if(!isMusicPlay){
			AudioController.SetCategoryVolume("Music",1);
			theCommon["music"] = true;
			DateBase.db.Update<DateBase.Date>("dates",theCommon);
		}else if( isMusicPlay == true ){
			AudioController.SetCategoryVolume("Music",0);
			theCommon["music"] = false;
			DateBase.db.Update<DateBase.Date>("dates",theCommon);
		}
	}
	
	public void OnSoundChanged(GameObject go){
		Toggle toggle = go.GetComponent<Toggle>();
		bool isSoundPlay = toggle.isOn;
		if(!isSoundPlay){
			AudioController.SetCategoryVolume("SFX",1);
			theCommon["sfx"] = true;
			DateBase.db.Update<DateBase.Date>("dates",theCommon);
		}else if( isSoundPlay == true ){
			AudioController.SetCategoryVolume("SFX",0);
			theCommon["sfx"] = false;
			DateBase.db.Update<DateBase.Date>("dates",theCommon);
		}
	}
	
	private void InitSound(){
		if( (bool)theCommon["music"] ){
			musicToggle.isOn = false;
			AudioController.SetCategoryVolume("Music",1);
		}else{
			musicToggle.isOn = true;
			AudioController.SetCategoryVolume("Music",0);
		}
		if( (bool)theCommon["sfx"] ){
			soundToggle.isOn = false;
			AudioController.SetCategoryVolume("SFX",1);
		}else{
			soundToggle.isOn = true;
			AudioController.SetCategoryVolume("SFX",0);
		}
	}
}
