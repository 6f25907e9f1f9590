using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class ParentalLockTests
{
	/// <summary>The four numbers that the lock shows, largest first.</summary>
	private static string[] Numbers() => Engine.drawn.Where(draw => draw.kind == "Button" && int.TryParse(draw.text, out _)).Select(draw => draw.text).OrderByDescending(int.Parse).ToArray();

	private static string State() => Script<ParentalLock>("ParentalLock").getLockState();

	/// <summary>Whether a touch near a corner of the screen lands on the blocker.</summary>
	private static bool BlockerHit() => Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(100, 100, 0)), out RaycastHit hit) && hit.collider.name == "blocker";

	[Fact]
	public void NumbersFromLargestToSmallestUnlockAndTheExampleOpensItAgain()
	{
		Program.Start("lock");
		Assert.True(BlockerHit());
		foreach (string number in Numbers()) Tap(number);
		Assert.Equal("Success_your unique identifier", State());
		Assert.Empty(Engine.drawn);

		Run("wait 1.1");
		Assert.Equal("null", State());
		Assert.Equal(4, Numbers().Length);
		Assert.True(BlockerHit());

		// The success called back once: cancelling at once leaves the lock closed.
		Click(Engine.drawn.Last().rect);
		Assert.Equal("Fail_another unique identifier", State());
		Run("wait 1");
		Assert.Equal("Fail_another unique identifier", State());
		Assert.False(BlockerHit());
	}

	[Fact]
	public void WrongTapRestartsTheOrderAndFailsOnceTheLimitIsReached()
	{
		Program.Start("lock");
		string[] n = Numbers();
		foreach (string number in new[] { n[0], n[1], n[2], n[1], n[3] }) Tap(number);
		Assert.Equal("null", State());
		// The largest number starts again at once; right taps still count past the limit.
		foreach (string number in n) Tap(number);
		Assert.Equal("Success_your unique identifier", State());

		Program.Start("lock");
		string smallest = Numbers()[3];
		for (int i = 0; i < 7; i++) Tap(smallest);
		Assert.Equal("null", State());
		Tap(smallest);
		Assert.Equal("Fail_your unique identifier", State());
	}
}
