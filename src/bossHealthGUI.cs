using UnityEngine;
using System;

[Serializable]
public class bossHealthGUI : MonoBehaviour
{
	public GameObject theBoss;
	
	/// <summary>
	/// Main is not an engine callback, so theBoss is set only if other code calls it or it is
	/// assigned in the inspector.
	/// </summary>
	public void Main()
	{
		theBoss = GameObject.FindWithTag("Boss");
	}
	
	public void Update()
	{
		enemyHealth enHealth = theBoss.GetComponent<enemyHealth>();
		// The maximum of 500 is fixed in the text, not read from the boss.
		guiText.text = "Station Control Terminal Health " + enHealth.health + "/500";
	}
}
