/*
 * Replaces the system cursor with this object, placed one world unit in front of the scene camera
 * under the mouse and shifted by offset along the camera's own axes. A left click shows
 * clickTexture for clickImageDuration seconds (0.05 by default), then defaultTexture again.
 */
using System;
using UnityEngine;

[Serializable]
public class Cursor : MonoBehaviour
{
	public float clickImageDuration;

	public Texture clickTexture;

	public Texture defaultTexture;

	private float lastClickTime;

	public Camera sceneCamera;

	public Vector2 offset;

	public Cursor()
	{
		clickImageDuration = 0.05f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Screen.showCursor = false;
		this.transform.position = sceneCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 1f)) + sceneCamera.transform.TransformDirection(offset.x, offset.y, 0);
		if (Input.GetMouseButtonDown(0))lastClickTime = Time.time;
		if (Time.time <= lastClickTime + clickImageDuration) this.renderer.material.SetTexture("_MainTex", clickTexture); else this.renderer.material.SetTexture("_MainTex", defaultTexture);
	}
}
