/*
 * Plays the cooking levels 2 to 6 and level 8 frame by frame through Engine and the Play helpers.
 * Each test checks positions, visibility, button state and sprites, and looks for the "level N"
 * line that Engine.Load prints when a level loads. Engine.Play runs Math.Round(seconds * 60)
 * frames, so every wait is a whole number of frames. Some tests set GameManager.Instance fields
 * first, to seed the picks a level reads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CookingTests
{
	[Fact]
	public void CuttingSlicesEachVegetableThenLoadsThePan()
	{
		Play.Level(2);
		// 3.6 seconds is 216 frames.
		Engine.Play(3.6f);
		foreach (string vegetable in new[] { "capsicum", "tomato", "onion", "carrot" })
		{
			// The third argument is decimal precision, so x must round to 0.000.
			Assert.Equal(0f, Play.At(vegetable).x, 3);
			Play.DragTo("handle", 0, 0.5f);
			Assert.False(Play.Shown(vegetable));
			Assert.True(Play.Shown(vegetable + "_slice"));
			Play.DragTo("handle", 0, 3);
			// The carrot is last, so the loop stops before the slice wait, and the level change is
			// timed from here.
			if (vegetable == "carrot")
				break;
			Engine.Play(2.5f);
			Assert.Equal(10f, Play.At(vegetable + "_slice").x, 3);
			Engine.Play(2);
		}
		Assert.DoesNotContain("level 3", Play.Output);
		// The line "level 3" appears only after these 180 further frames.
		Engine.Play(3);
		Assert.Contains("level 3", Play.Output);
	}

	[Fact]
	public void PanTakesMeatOilFlavourPepperAndSaltThenTheSpatula()
	{
		// Drag sets this flag when the spatulla gets its mouse down and clears it on mouse up.
		// Resetting it gives the test a known start.
		GameManager.Instance.isSpatullaBeingDragged = false;
		Play.Level(3);
		Play.DragTo("oil", 0.7f, -1.5f);
		// This is an exact float comparison with no precision argument.
		Assert.Equal(-0.97f, Play.At("oil").x);
		Play.DragTo("meat", 0.7f, -1.5f);
		Engine.Play(2);
		Assert.True(Play.Shown("meat-in-pan"));
		// The spice stays off until the second oil pour below.
		Assert.False(Play.On("spice"));
		Play.DragTo("oil", 0.7f, -1.5f);
		Engine.Play(2);
		Assert.True(Play.On("spice"));

		// Press sends the message to the spice object's scripts, or to every script when none of
		// them has SpicePressed.
		Engine.Press("spice", "SpicePressed");
		Engine.Play(1);
		Assert.All(new[] { "f1", "f2", "f3", "f4" }, f => Assert.True(Play.On(f)));
		Engine.Press("f3", "FlavorPressed");
		Assert.Equal(3, GameManager.Instance.selectedFlavor);
		Assert.Equal("1 2", Play.Sprite("packet").spriteName);
		Play.DragTo("pepper", 0.7f, -1.5f);
		Assert.Equal(1.5f, Play.At("pepper").x);
		Engine.Play(5.1f);

		Play.DragTo("pepper", 0.7f, -1.5f);
		Engine.Play(3.2f);
		Play.DragTo("salt", 0.7f, -1.5f);
		Engine.Play(3);
		Assert.Equal(0f, Play.Sprite("stuffA").color.a);
		// Down with a name holds that object and sends it OnMouseDown. From then on each Frame
		// sends it OnMouseDrag until Up.
		Engine.Down("spatulla");
		Engine.Play(5.5f);
		// After 330 held frames the stuffA sprite has faded in.
		Assert.True(Play.Sprite("stuffA").color.a > 0.9f);
		Assert.True(Play.Sprite("stuff3").color.a > 0);
		Engine.Play(6);
		// Up sends OnMouseUp to the held spatulla, which clears the drag flag.
		Engine.Up();
		Assert.Contains("level 4", Play.Output);
	}

	[Fact]
	public void BoilingTakesTheJugThenTheFlameThenTheNoodles()
	{
		Play.Level(4);
		Engine.Press("button", "OnButtonPressed");
		// A missing or disabled tk2dButton makes Press print "button is off" and return true
		// without sending anything. The output is the only sign of this.
		Assert.Contains("button is off", Play.Output);
		Play.DragTo("jug", -0.5f, -2.2f);
		Engine.Press("button", "OnButtonPressed");
		Engine.Play(5);
		Assert.True(Play.Shown("flame"));
		Engine.Press("bowl", "BowlPressed");
		Engine.Play(1);
		Assert.True(Play.Shown("noodles"));

		Play.DragTo("noodles", -0.5f, -2.2f);
		Engine.Play(4);
		Assert.True(Play.Sprite("noodle-1").color.a > 0.5f);
		Assert.True(Play.Sprite("noodles").color.a < 0.5f);
		Assert.DoesNotContain("level 5", Play.Output);
		Engine.Play(1);
		Assert.Contains("level 5", Play.Output);
	}

	[Fact]
	public void SaucePoursTheFlavourThenLoadsDecorating()
	{
		GameManager.Instance.selectedFlavor = 2;
		Play.Level(5);
		Assert.Equal("3 4", Play.Sprite("sauce").spriteName);
		Engine.Press("sauce", "SaucePressed");
		// clip holds the name last passed to tk2dSpriteAnimator.Play.
		Assert.Equal("bowl1", GameObject.Find("sauce").GetComponent<tk2dSpriteAnimator>().clip);
		Engine.Play(2);
		Assert.True(Play.Shown("stuff2"));
		Assert.DoesNotContain("level 6", Play.Output);
		Engine.Play(2);
		Assert.Contains("level 6", Play.Output);
	}

	[Fact]
	public void DecoratingPicksAreServedInTheEatingLevel()
	{
		string[] buttons = { "barBowl", "barAd", "barFork", "barGlass", "back", "forward" };
		Play.Level(6);
		Engine.Press("barBowl", "barBowlPressed");
		Engine.Play(1.5f);
		Assert.Equal(0.4f, Play.At("bowlThings").x, 3);
		Assert.All(buttons, b => Assert.False(Play.On(b)));
		Engine.Press("barFork", "barForkPressed");
		Assert.Contains("barFork is off", Play.Output);
		// The 3 reaches bowlPressed only when that method takes a parameter.
		Engine.Press("bowl3", "bowlPressed", 3);
		Assert.Equal("bowl3", GameManager.Instance.selectedBowl);
		Engine.Press("cross", "CrossPressed", 1);
		Engine.Play(1.5f);
		Assert.Equal(10f, Play.At("bowlThings").x, 3);
		Assert.All(buttons, b => Assert.True(Play.On(b)));

		Engine.Press("barGlass", "barGlassPressed");
		Engine.Press("glass4", "glassPressed", 4);
		Engine.Press("cross", "CrossPressed", 3);
		Engine.Press("barFork", "barForkPressed");
		Engine.Press("fork1", "forkPressed", 1);
		Engine.Press("cross", "CrossPressed", 4);
		Engine.Press("forward", "ForwardButtonPressed");
		Assert.Contains("level 7", Play.Output);
		Assert.Equal(new[] { "bowl3", "glass4", "fork1" }, new[] { "bowl", "glass", "fork" }.Select(o => Play.Sprite(o).spriteName));
	}

	[Theory]
	[InlineData(0, "bottle1", "bottle2 bottle4 bottle5")]
	[InlineData(1, "bottle5", "bottle1 bottle2 bottle3 bottle4")]
	public void MixingPoursTheRecipeThenTheSpoonStirs(int recipe, string other, string bottles)
	{
		GameManager.Instance.selected = recipe;
		GameManager.Instance.isMiniGameFinised = false;
		Play.Level(8);
		Engine.Press("spoon", "SpoonPressed");
		Assert.Contains("spoon is off", Play.Output);
		float x = Play.At(other).x;
		Play.DragTo(other, 0, -2);
		// A bottle outside the recipe stays at its x after the drag.
		Assert.Equal(x, Play.At(other).x);

		foreach (string bottle in bottles.Split(' '))
		{
			Play.DragTo(bottle, 0, -2);
			Assert.Equal(-2f, Play.At(bottle).y);
		}
		Engine.Play(3.1f);
		// These are exact values with no tolerance.
		Assert.Equal(0.7540212f, Play.At("bottle2").x);
		Assert.Equal(-1.937703f, Play.At("bottle5").x);
		Assert.True(Play.On("spoon"));

		Engine.Press("spoon", "SpoonPressed");
		// 0.1 seconds is 6 frames.
		Engine.Play(0.1f);
		Assert.False(Play.On("spoon"));
		// 624 frames leave the mini game unfinished, and 36 more finish it.
		Engine.Play(10.4f);
		Assert.False(GameManager.Instance.isMiniGameFinised);
		Engine.Play(0.6f);
		Assert.True(GameManager.Instance.isMiniGameFinised);
		Assert.Contains("level 4", Play.Output);
	}

	[Fact]
	public void BackButtonsLoadTheLevelBefore()
	{
		// Each back button loads the level below, so level 2's back button loads level 1.
		for (int level = 2; level <= 6; level++)
		{
			Play.Level(level);
			Engine.Press("back", "BackButtonPressed");
			Assert.Contains("level " + (level - 1), Play.Output);
		}
	}
}
