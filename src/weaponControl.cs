/*
 * Holds static flags for owned and selected weapons, with only the bubbler owned and selected at
 * start. Update is empty, so the component does nothing per frame.
 */
using UnityEngine;
using System;

[Serializable]
public class weaponControl : MonoBehaviour
{
	public static bool ONBUBBLER = true;
	public static bool HASFLAME;
	public static bool HASSOAKER;
	public static bool HASROCKET;
	public static bool HASBUBBLER = true;
	public static bool ONFLAME;
	public static bool ONSOAKER;
	public static bool ONROCKET;
	
	//not in use					
	public void Update()
	{
	}
}
