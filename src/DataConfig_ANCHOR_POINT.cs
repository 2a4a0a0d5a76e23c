/*
 * Two enums that hold the same three anchor values in the same order.
 */
using UnityEngine;

public enum AnchorPoint
{
	LEFT,
	RIGHT,
	MIDDLE
}

public enum AnchorPoint_Add
{
	LEFT,
	RIGHT,
	MIDDLE
}
