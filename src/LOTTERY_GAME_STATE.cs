/*
 * Lists the lottery stages, numbered from 1 rather than 0.
 */
using UnityEngine;

public enum LOTTERY_GAME_STATE
{
	STARTING = 1,
	ROLLING,
	ENDING
}
