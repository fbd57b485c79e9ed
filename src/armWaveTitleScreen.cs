/*
 * Plays the walk animation on the object named zoop with the arm-run clip layered additively on a
 * higher layer, so both show at once.
 */
using UnityEngine;

[System.Serializable]
public class armWaveTitleScreen : MonoBehaviour
{
	
	
	public armWaveTitleScreen() {
	}
	
	public virtual void  Start()
	{
		GameObject player = GameObject.Find("zoop");
		AnimationState state = player.animation["armRun"];
		state.layer = 10;
		state.blendMode = AnimationBlendMode.Additive;
		state.enabled = true;
		player.animation.CrossFade("zoopWalk");
		player.animation.CrossFade("armRun");
	}
	
	public virtual void  Main()
	{
	}
}
