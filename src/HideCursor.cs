/*
 * Hides the system cursor at start and shows it again when Escape is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class HideCursor : MonoBehaviour
{
	public virtual void Start()
	{
		Screen.showCursor = false;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape)) Screen.showCursor = true;
	}
}
