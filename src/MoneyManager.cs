/*
 * Keeps gold and gems in the common record of the local database, and most calls read that record
 * afresh instead of trusting the cached fields. Earning and spending go through the Calculation
 * methods, which store a new total only when it stays non-negative. The IsCanBuy methods check a
 * price first.
 */
using UnityEngine;
using iBoxDB.LocalServer;

public class MoneyManager : MonoSingleton<MoneyManager> {
	
	private int goldValue;
	public int GoldValue{
		set{goldValue = value;}
		// Reads the stored value, not the field set above, and caps what it reports at 100000000.
		get{
			DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
			int result = (int)theCommon["gold"];
			if( result > 100000000 ){
				return 100000000;
			}else{
				return result;
			}
		}
	}
	
	private int gemValue;
	public int GemValue{
		set{gemValue = value;}
		get{
			DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
			int result = (int)theCommon["gem"];
			if( result > 100000000 ){
				return 100000000;
			}else{
				return result;
			}
		}
	}
	
	void Start () {
		Refresh();
	}
	
	/// <summary>
	/// 刷新金钱
	/// </summary>
	public void Refresh(){
		DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
		goldValue = (int)theCommon["gold"];
		gemValue = (int)theCommon["gem"];
	}
	
	public bool IsCanBuyGold(int value){
		DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
		goldValue = (int)theCommon["gold"];
		if( goldValue >= value ){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// value may be negative. With 300 gold, -500 gives -200, so nothing is written or refreshed
	/// and the call does nothing.
	/// </summary>
	public void GoldCalculation(int value){
		DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
		goldValue = (int)theCommon["gold"];
		goldValue = goldValue + value;
		if( goldValue >=0 ) {
			theCommon["gold"] = goldValue;
			DateBase.db.Update<DateBase.Date>("dates",theCommon);
		}else{
			return;
		}
		Refresh();
	}
	
	public bool IsCanBuyGem(int value){
		DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
		gemValue = (int)theCommon["gem"];
		if( gemValue >= value ){
			return true;
		}
		return false;
	}

	public void GemCalculation(int value){
		DateBase.Date theCommon = DateBase.db.SelectKey<DateBase.Date>("dates","common");
		gemValue = (int)theCommon["gem"];
		gemValue = gemValue + value;
		if( gemValue >= 0 ) {
			theCommon["gem"] = gemValue;
			DateBase.db.Update<DateBase.Date>("dates",theCommon);
		}else{
			return;
		}
		Refresh();
	}

	/// <summary>
	/// Uses the cached gemValue, so it is current only after a read such as IsCanBuyGem or Refresh.
	/// </summary>
	public int GemDifference(int value){
		return value - gemValue;
	}
	
}
