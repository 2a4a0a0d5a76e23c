/*
 * Holds the player's saved values and screen scale data in one lazily created shared instance.
 * reLoadAllData reads four PlayerPrefs keys with defaults, and saveFile writes the same four keys
 * back and flushes them. The first Instance call constructs the object, which loads the data and
 * computes the screen ratios.
 */
using System;
using UnityEngine;
using System.Security.AccessControl;
using System.Security.Cryptography;

//游戏存储数据定义的类
public class PrisalorSaveFile : UnityEngine.Object {
	//玩家数据
	public int player_gold_now;
	public int highWinGold;
	public int lastPurchaseDay;
	public int purchaseTimes;
	public int soundOn;
	//是否启动标识
	private static bool hasObject = false;
	public float nativeResolutionWidth = 640;
	public float nativeResolutionHeight = 960;
	public float oneUnityUnitPixel = 320; // one unity unit <=> how many pixels
	public float m_fScaleX;
	public float m_fScaleY;
	public float currentAspect;
	/// <summary>
	/// Half-width and half-height of the camera view in world units, filled in by
	/// DealWithDifferentResolution.
	/// </summary>
	public float sizeWidth;
	public float sizeHeight;
	
	//实例化对象
	private PrisalorSaveFile()
	{
		reLoadAllData();

		// A 1280x1920 screen against the 640x960 design gives a scale of 2 on both axes.
		m_fScaleX = Screen.width* 1.0f / nativeResolutionWidth;
		m_fScaleY = Screen.height * 1.0f / nativeResolutionHeight;

		//屏幕的宽高比
		currentAspect = Screen.width*1.0f/Screen.height;
	}
	
	//单例对象，类变量
	private static PrisalorSaveFile instance_ = null;
	//调用接口
	public static PrisalorSaveFile Instance()
	{
		//创造当前的对象
		if(!hasObject)
		{
			if( instance_ == null)
			{
			   instance_ = new PrisalorSaveFile();
			   hasObject = true;
			}
		}
		// After the first call the same object is returned every time.
		return instance_;
	}
	
	//重新获取所有的数据
	public void reLoadAllData(){
		//获取所有的本地数据
		//获取当前的金币游戏
		player_gold_now = PlayerPrefs.GetInt("player_gold_now",1000);
		//获取本地HighScore的数据
		highWinGold = PlayerPrefs.GetInt("highWinGold",0);
		//上次充值数据
		lastPurchaseDay = PlayerPrefs.GetInt("lastPurchaseDay",0);
		//购买总数
		purchaseTimes = PlayerPrefs.GetInt("purchaseTimes",0);
	}
	
	
	//保存所有数据
	public void saveFile(){

		//保存数据
		//设置当前的金币游戏
		PlayerPrefs.SetInt("player_gold_now",player_gold_now);
		//设置本地HighScore的数据
		PlayerPrefs.SetInt("highWinGold",highWinGold);
		//上次充值数据
		PlayerPrefs.SetInt("lastPurchaseDay",lastPurchaseDay);
		//购买总数
		PlayerPrefs.SetInt("purchaseTimes",purchaseTimes);
		
		//保存本地的文件
		PlayerPrefs.Save();
	}
}
