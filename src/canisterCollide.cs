using UnityEngine;
using System;

[Serializable]
public class canisterCollide : MonoBehaviour
{
	// 1 red, 2 green, 3 blue, 4 purple, as in PlayerController.cap
	public int capNum;
	public Transform healBubPF;
	public Transform deathBubPF;

	public void assignNum(int aCap)
	{
		capNum = aCap;
	}

	/// <summary>
	/// Bursts where the canister is, into a heal bubble when canisterControl's flag for its colour
	/// is set, else a death bubble, and is used up.
	/// </summary>
	public void callFromWall()
	{
		bool[] healFlags = { false, canisterControl.redHealth, canisterControl.grnHealth, canisterControl.bluHealth, canisterControl.prpHealth };
		Instantiate(healFlags[capNum] ? healBubPF : deathBubPF, transform.position, transform.rotation);
		Destroy(gameObject);
	}
}
