/*
 * Runs the dialog and privacy scenes, pressing buttons found by the text or texture that the last
 * frame drew, and checks what is drawn next, the dialog state and the cursor.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class MenuTests
{
	[Fact]
	public void DemoButtonsStartDialogsThatEndAfterTheirLastLine()
	{
		Program.Start("dialog");
		Tap("Trigger A Dialog");
		Assert.Contains("Hello! This dialog waited for its button.", Texts());
		Assert.DoesNotContain("Best Practice Dialog", Texts());
		Tap("Continue");
		Tap("Continue");
		Assert.Contains("This is the last line.", Texts());
		Tap("Continue");
		// The third Continue ends the dialog, so its button goes and the demo menu is drawn again.
		Assert.DoesNotContain("Continue", Texts());
		Assert.Contains("Best Practice Dialog", Texts());

		Tap("Instantiate A Choice Dialog");
		Run("wait 0.05");
		Assert.Contains("This dialog started by itself.", Texts());
		Assert.False(DialogUI.ended);

		DemoScript demo = Script<DemoScript>("Demo");
		Tap("Modified Skin 1 - English");
		Assert.Same(demo.customSkin1, DialogUI.dui.skin);
		Assert.Contains("Skin: Custom Skin 1", Texts()[0]);
		// The Continue button is expected to draw the skin's focused button background as its
		// normal one.
		Assert.Same(demo.customSkin1.button.focused.background, Engine.drawn.Single(draw => draw.text == "Continue").style.normal.background);
	}

	[Fact]
	public void HideCursorHidesTheSystemCursorUntilEscape()
	{
		Program.Start("dialog");
		Assert.False(Screen.showCursor);
		Run("key Escape");
		Assert.True(Screen.showCursor);
	}

	[Fact]
	public void PrivacyScreenScrollsByTouchAndClosesFromItsButton()
	{
		Program.Start("privacy");
		Assert.Contains(Engine.drawn, draw => draw.texture && draw.texture.name == "Logo");
		GUIDraw text = Engine.drawn.Last();
		Run("touch Began 640 100", "touch Moved 640 300");
		// Each move frame pulls the view by 2 x deltaTime of the drag.
		Assert.Equal(text.rect.y - 200 * Engine.step * 2, Engine.drawn.Last().rect.y, 2);
		Run("touch Ended 640 300");

		Click(Engine.drawn.First(draw => draw.texture && draw.texture.name == "Close").rect);
		// Close removes the copy that Instantiate named with "(Clone)", so Find no longer sees it.
		Assert.Null(GameObject.Find("Privacy Policy(Clone)"));
		Run("wait 0.05");
		// The drawn list only empties after a further frame.
		Assert.Empty(Engine.drawn);
	}
}
