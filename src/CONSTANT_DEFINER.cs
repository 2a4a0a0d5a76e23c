/*
 * Shared tuning constants and tables for rewards, stakes and the lottery cursor.
 */
using UnityEngine;

public class CONSTANT_DEFINER{
	public const int MAX_BOARD_TYPE = 6;
	public static int[] stateRate = {0,40,15,2,20,5,10,30,100};
	public const int MAX_MONSTER_TYPE = 8;
	public const float REWARD_TIME = 30f;
	public const int REWARD_GOLD_BELOW_500 = 20;
	public const int REWARD_GOLD_BELOW_1000 = 10;
	public const int REWARD_GOLD_AD_CLICKED = 100;
	public const int STAKE_GOLD_PER_TIME = 10;
	
	/// <summary>
	/// Shortest and starting seconds per cursor step in the lottery.
	/// </summary>
	public const float LOTTERY_CHANGE_TILE_SPEED = 0.03f;
	public const float LOTTERY_CHANGE_TILE_SPEED_INIT = 1.2f;
	
}
