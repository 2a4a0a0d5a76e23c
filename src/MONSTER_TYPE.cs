/*
 * Lists monster kinds. MONSTER_TYPE_NULL is 0 and the others run from 1 to 8.
 */
using UnityEngine;

public enum MONSTER_TYPE
{
	MONSTER_TYPE_NULL = 0,
	MONSTER_TYPE_LAJIAO,
	MONSTER_TYPE_NANGUA,
	MONSTER_TYPE_QIEZI,
	MONSTER_TYPE_QINGCAI,
	MONSTER_TYPE_TUDOU,
	MONSTER_TYPE_XIHONGSHI,
	MONSTER_TYPE_QIANDAI,
	MONSTER_TYPE_XINGXING,
}
