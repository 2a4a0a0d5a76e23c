using UnityEngine;

public enum CoinAnimState
{
			anim,
			wait
}
