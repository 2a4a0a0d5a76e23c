/*
 * Static flags shared between scripts; isSlotMachineNotRuning_q gates the lottery cursor's Update.
 */
using UnityEngine;

public class VARIABLE_DEFINER {
	public static bool isInGamePurchasing = false;
	public static int helpFrameIndex = 0;
	public static bool isSlotMachineNotRuning_q = true;
}
