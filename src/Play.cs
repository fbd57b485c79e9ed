/*
 * A clickable text that sets the floor counter to 1 and loads zoop. If sixty seconds pass without
 * a click, it loads cinema instead.
 */
using UnityEngine;
using System;

[Serializable]
public class Play : MonoBehaviour
{
	public float t;
	public bool newGame = false;
	
	public void Start()
	{
		// t is an absolute deadline: the time this component started plus 60 seconds.
		t = Time.time + 60;
	}
	
	public void Update()
	{
		if (Time.time > t)
		{
			Application.LoadLevel("cinema");
		}
	}
	
	public void OnMouseUp()
	{
		if (newGame == false)
		{
			newGame = true;
			floorDisplay.CURRENTFLOOR = 1;
			guiText.text = "Loading...";
			Application.LoadLevel("zoop");
		}
		else
			guiText.text = "Play";
	}
}
