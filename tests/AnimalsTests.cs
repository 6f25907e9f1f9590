/*
 * Starts the animals scene afresh in each test with Program.Start, drives it with text commands
 * (wait seconds, click or move at pixel coordinates) through Scene.Run, and reads the scene back
 * by object name. The checks cover animation clip weights, a material's _MainTex offset or
 * texture, and world positions and rotations. Expected values are worked out from Time.time after
 * the waits, with the same formulas the motion is meant to follow.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class AnimalsTests
{
	private static readonly string[] animals = { "Dog", "Cat", "Turtle", "Owl" };

	/// <summary>
	/// GameObject.Find gives null for an unknown name, so a missing object fails the test with a
	/// null reference rather than an assertion.
	/// </summary>
	private static float Weight(string objectName, string clip) => GameObject.Find(objectName).animation[clip].weight;

	/// <summary>
	/// The offsets are a dictionary, so a material whose _MainTex offset was never set throws
	/// KeyNotFoundException here.
	/// </summary>
	private static Vector2 Offset(string objectName) => GameObject.Find(objectName).renderer.material.textureOffsets["_MainTex"];

	private static float Y(string objectName) => GameObject.Find(objectName).transform.position.y;

	[Fact]
	public void AButtonBlendsTheFourCharactersAndMovesTheHighlight()
	{
		Program.Start("animals");
		Run("wait 2", "click 220 60", "wait 0.5");
		foreach (string animal in animals)
		{
			// Selecting this button leaves every character fully on its idle clip, with walk faded
			// out to three decimals.
			Assert.Equal(1, Weight(animal, "Idle " + animal), 3);
			Assert.Equal(0, Weight(animal, "Walk " + animal), 3);
		}
		// The highlight's world x is expected to equal the clicked x, here and after the click at
		// 820.
		Assert.Equal(220, GameObject.Find("Selected Button").transform.position.x);
		// The highlight's frames restarted at the click: 2.5 s from the start would be frame 2.
		Assert.Equal(0, Offset("Selected Button").x);

		Run("wait 1", "click 220 60");
		Assert.Equal(1f / 6, Offset("Selected Button").x, 4);

		Run("click 820 60", "wait 0.6");
		// The button at 820 switches JumpTest on for all four characters, and the button at 340
		// switches it off.
		Assert.All(animals, animal => Assert.True(Script<JumpTest>(animal).enabled));
		Assert.Equal(820, GameObject.Find("Selected Button").transform.position.x);
		Assert.NotEqual(300, Y("Dog"));
		Run("click 340 60");
		Assert.All(animals, animal => Assert.False(Script<JumpTest>(animal).enabled));
		// No wait follows the click at 340, so every character must be back at y 300 within the
		// click's own frames.
		Assert.All(animals, animal => Assert.Equal(300, Y(animal)));
	}

	[Fact]
	public void JumpTestFollowsItsCurveAndBlendsUpDownLandAndIdle()
	{
		Program.Start("animals");
		JumpTest jump = Script<JumpTest>("Dog");
		Run("click 820 60", "wait 0.2");
		// Height is the curve at the seconds since startTime, times multiplier, plus offset, read
		// at the same Time.time the script saw.
		Assert.Equal(jump.heightCurve.Evaluate(Time.time - jump.startTime) * jump.multiplier + jump.offset, Y("Dog"), 3);
		Assert.True(Y("Dog") > 300);
		Assert.True(Weight("Dog", "Jump Up Dog") > 0.95f);
		Assert.True(Weight("Dog", "Jump Down Dog") < 0.05f);

		Run("wait 0.35");
		Assert.True(Weight("Dog", "Jump Down Dog") > 0.95f);

		// Down since 0.8 s in the curve: land fades out over half a second, then idle holds.
		Run("wait 0.35");
		Assert.Equal(300, Y("Dog"));
		Assert.InRange(Weight("Dog", "Jump Land Dog"), 0.5f, 0.95f);
		// Idle and land are expected to share one full weight, to one decimal place.
		Assert.Equal(1 - Weight("Dog", "Jump Land Dog"), Weight("Dog", "Jump Idle Dog"), 1);
		Run("wait 0.6");
		Assert.Equal(1, Weight("Dog", "Jump Idle Dog"), 3);
		Assert.Equal(0, Weight("Dog", "Jump Land Dog"), 3);

		Assert.Empty(Engine.drawn);
		jump.debug = true;
		Run("wait 0.1");
		// Only the label up to ": " is compared, because the numbers after it change from frame to
		// frame.
		Assert.Equal(new[] { "Vertical Speed: ", "Up & Down Blend: ", "Idle & Land Blend: " }, Texts().Select(text => text.Substring(0, text.IndexOf(':') + 2)));
	}

	[Fact]
	public void MotionScriptsMoveByWhatTheirCodeSays()
	{
		Program.Start("animals");
		Run("wait 1.5");
		// t is read after the wait, so every expected value below uses the clock the scripts ran
		// at.
		float t = Time.time;
		Assert.Equal(1f / 6, Offset("Selected Button").x, 4);
		Assert.Equal(-t * 0.1f, Offset("Background").x, 4);
		Assert.Equal(Mathf.Cos(t * 0.1f), Offset("Background").y, 4);
		Assert.Equal(0.25f, Weight("Blender", "Wave"), 3);
		Assert.Equal(0.75f, Weight("Blender", "Nod"), 3);
		// With t near 1.5, 90 × t is about 135, inside the 0 to 360 range that eulerAngles
		// returns, so no wrap is needed.
		Assert.Equal(90 * t, GameObject.Find("Windmill").transform.rotation.eulerAngles.z, 1);
		Assert.Equal(100 + 30 * t, GameObject.Find("Cloud").transform.position.x, 2);
		Assert.Equal(Mathf.Sin(t * 2) * 15, GameObject.Find("Flag").transform.rotation.eulerAngles.z, 2);
		// 520 / 40 is 13, so the object bobs 8 around 660 with a phase of 13 radians.
		Assert.Equal(660 + Mathf.Sin(t * 3 + 520f / 40) * 8, Y("A"), 2);

		Quaternion facing = GameObject.Find("Dog").transform.rotation;
		float turned = facing.eulerAngles.y;
		Run("wait 0.0167");
		// The absolute dot with identity is the absolute w of the facing, from 0 to 1, so the turn
		// runs from 25 to 50 degrees per second of step.
		float expected = 25 * Engine.step * (Mathf.Abs(Quaternion.Dot(facing, Quaternion.identity)) + 1);
		Assert.Equal(expected, GameObject.Find("Dog").transform.rotation.eulerAngles.y - turned, 3);

		Run("wait 5");
		Assert.Equal(5f / 6, Offset("Selected Button").x, 4);
	}

	[Fact]
	public void BallJumpsWhenClickedAndLandsOnItsGround()
	{
		Program.Start("animals");
		Run("click 1100 500");
		// A click at 1100, 500 leaves the ball on its ground at 400, while the click at 1200, 400
		// makes it jump.
		Assert.Equal(400, Y("Ball"));
		Run("click 1200 400");
		Assert.True(Y("Ball") > 400);
		Run("wait 0.5");
		Assert.Equal(400, Y("Ball"));
	}

	[Fact]
	public void PointerSpriteFollowsTheMouseAndShowsTheClickImage()
	{
		Program.Start("animals");
		Run("move 300 200", "wait 0.1");
		Vector3 position = GameObject.Find("Pointer").transform.position;
		// The sprite sits 16 pixels right of and 16 below the mouse, at z -9, compared exactly as
		// a tuple.
		Assert.Equal((316f, 184f, -9f), (position.x, position.y, position.z));
		Assert.Equal("Pointer", GameObject.Find("Pointer").renderer.material.textures["_MainTex"].name);
		Run("click 300 200");
		Assert.Equal("Pointer Click", GameObject.Find("Pointer").renderer.material.textures["_MainTex"].name);
		Run("wait 0.1");
		Assert.Equal("Pointer", GameObject.Find("Pointer").renderer.material.textures["_MainTex"].name);
		Assert.False(Screen.showCursor);
	}
}
