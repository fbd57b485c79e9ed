using UnityEngine;
using System;

[Serializable]
public class bossHealthGUI : MonoBehaviour
{
	public GameObject theBoss;
	
	/// <summary>
	/// The engine runs Main when the scene loads, so theBoss is found then.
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
