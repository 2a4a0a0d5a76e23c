/*
 * Lists six board colour values, numbered 1 to 6.
 */
using UnityEngine;

public enum MONSTER_BOARD_TYPE
{
	BLUE_DEEP = 1,
	BLUE_LIGHT,
	BLUE_MIDDLE,
	GREEN,
	RED,
	YELLOW,
}
