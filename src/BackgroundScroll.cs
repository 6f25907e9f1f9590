/*
 * Scrolls the renderer's main texture leftward over time and vertically along a slow cosine.
 */
using System;
using UnityEngine;

[Serializable]
public class BackgroundScroll : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		renderer.material.SetTextureOffset("_MainTex", new Vector2(-Time.time * 0.1f, Mathf.Cos(Time.time * 0.1f)));
	}
}
