/*
 * Draws a full-screen policy page with immediate mode GUI: a background, a logo, a close button
 * that destroys this object, and scrolling black text. Logo and button sizes scale with the
 * shorter screen side, and ExecuteInEditMode makes the page draw in the editor too. Update feeds
 * first-finger drags into the same scroll position the scroll view uses.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class PrivacyPolicyGUI : MonoBehaviour
{
	public float CloseButtonScale;

	public Texture BackGroundImage;

	public Texture CloseImage;

	public Texture LogoImage;

	private float oldtouchpos;

	private Vector2 scrollPosition;

	public string TextToShow;

	public int TextTopBorder;

	public float TextSideBorderInPixles;

	private float touchpos;

	public float LogoSize;

	public float LogoOffSetFromLeft;

	public PrivacyPolicyGUI()
	{
		TextToShow = "Really Long text to be placed here (in editor)";
		CloseButtonScale = 0.1f;
		TextTopBorder = 3;
		TextSideBorderInPixles = 20;
		LogoSize = 0.2f;
		scrollPosition = new Vector2(0f, 0f);
	}

	public virtual void Update()
	{
		this.scrollByTouch();
	}

	public virtual void OnGUI()
	{
		this.drawPrivacyScreen();
	}

	public virtual void drawPrivacyScreen()
	{
		// For example, on an 800×480 screen shorterSide is 480, so the default close button is 48
		// px square and the text starts at y 51.
		int shorterSide = Screen.width;
		if (Screen.height < Screen.width) shorterSide = Screen.height;
		GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BackGroundImage);
		// Adding 0f forces float division; integer division would give 0 for any logo wider than
		// it is tall.
		float logoRatio = (LogoImage.height + 0f) / (LogoImage.width + 0f);
		float logoWidth = shorterSide * LogoSize;
		GUI.DrawTexture(new Rect(shorterSide * LogoOffSetFromLeft, 0, logoWidth, logoWidth * logoRatio), LogoImage);
		float closeButtonSize = shorterSide * CloseButtonScale;
		GUIStyle closeButtonStyle = new GUIStyle();
		closeButtonStyle.padding = new RectOffset(0, 0, 0, 0);
		if (GUI.Button(new Rect(Screen.width - closeButtonSize, 0, closeButtonSize, closeButtonSize), CloseImage, closeButtonStyle)) UnityEngine.Object.Destroy(gameObject);
		float textTop = closeButtonSize + TextTopBorder;
		// This area and the full-screen one above are closed by the two EndArea calls at the end
		// of the method.
		GUILayout.BeginArea(new Rect(TextSideBorderInPixles, textTop, Screen.width - TextSideBorderInPixles, Screen.height - textTop));
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width - TextSideBorderInPixles * 2),
			GUILayout.Height(Screen.height - (textTop + TextTopBorder))
		});
		GUI.color = Color.black;
		GUILayout.Label(TextToShow, new GUILayoutOption[]
		{
			GUILayout.Width(Screen.width - (TextSideBorderInPixles * 2 + 30))
		});
		GUILayout.EndScrollView();
		GUILayout.EndArea();
		GUILayout.EndArea();
	}

	public virtual void scrollByTouch()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			// oldtouchpos is set only when a touch begins, so each Moved frame scrolls by the
			// distance from where the finger first went down.
			if (touch.phase == TouchPhase.Began) touchpos = oldtouchpos = touch.position.y;
			if (touch.phase == TouchPhase.Moved)
			{
				touchpos = touch.position.y;
				// The Lerp factor is deltaTime times 2, about 0.03 at 60 fps, so a 100 px drag
				// adds about 3 px of scroll each frame.
				this.scrollPosition.y = Mathf.Lerp(scrollPosition.y, scrollPosition.y + (this.touchpos - oldtouchpos), Time.deltaTime * 2f);
			}
			if (touch.phase == TouchPhase.Ended) touchpos = oldtouchpos = 0;
		}
	}
}
