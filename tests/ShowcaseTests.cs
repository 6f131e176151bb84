/*
 * Drives the ship showcase through keys and GUI buttons and checks which model renders, its
 * rotation speed, turn and texture; each test gets a freshly opened scene.
 */
using Xunit;

public class ShowcaseTests
{
	readonly Scene scene = Scene.Open("showcase");
	showcaseControl showcase => (showcaseControl)scene.script;

	[Fact]
	public void SpaceAndTheNextButtonShowTheNextModelThenTheFirstAgain()
	{
		Assert.StartsWith("model ship2 ", scene.Run("key Space"));
		Assert.StartsWith("model ship3 ", scene.Run("click Next Ship Model"));
		Assert.StartsWith("model ship1 ", scene.Run("key Space"));
		Assert.Single(showcase.meshrenders, r => r.enabled);
	}

	[Fact]
	public void LeftAndRightHeldChangeTheSpeedByOneAFrameUntilReleased()
	{
		// From the layout's speed 4, three held frames of LeftArrow are expected to give 1, and
		// two of RightArrow then give 3.
		Assert.Contains("rotationSpeed 1 ", scene.Run("key LeftArrow 3"));
		Assert.Contains("rotationSpeed 3 ", scene.Run("key RightArrow 2"));
		Assert.Contains("rotationSpeed 4 ", scene.Run("frames 1"));
	}

	[Fact]
	public void UpTurnsTheModelTheOtherWayUntilPressedAgain()
	{
		// Ten frames at speed 4 turn 4 × 0.02 × 10 = 0.8 degrees; after reversing to -4, each
		// frame takes 0.08 back off.
		Assert.Contains(" turn 0.8 ", scene.Run("frames 10"));
		Assert.Contains("rotationSpeed -4 turn 0.72 ", scene.Run("key UpArrow"));
		Assert.Contains("rotationSpeed -4 turn 0.64 ", scene.Run("frames 1"));
		Assert.Contains("rotationSpeed 4 turn 0.72 ", scene.Run("key UpArrow"));
	}

	[Fact]
	public void TheTextureButtonPutsTheShownModelsSecondTextureOnIt()
	{
		scene.Run("key Space");
		Assert.EndsWith(" texture ship2 second", scene.Run("click Apply Second Texture"));
		// The first ship's texture is untouched, so only the shown model's material changed.
		Assert.Equal("ship1", showcase.meshrenders[0].sharedMaterial.mainTexture.name);
	}
}
