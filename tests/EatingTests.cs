/*
 * Seeds GameManager with a bowl, add-on, fork, glass and flavour. It then checks that level 7
 * shows them, that a tap leaves DepthMask copies and plays the eat sound, and that home leads to
 * level 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EatingTests
{
	[Fact]
	public void TheDishShowsThePicksAndIsEatenWhereTouched()
	{
		GameManager.Instance.selectedBowl = "bowl3";
		GameManager.Instance.selectedAdon = "ad2";
		GameManager.Instance.selectedFork = "fork1";
		GameManager.Instance.selectedGlass = "glass4";
		GameManager.Instance.selectedFlavor = 3;
		Play.Level(7);
		Assert.Equal("bowl3", Play.Sprite("bowl").spriteName);
		Assert.Equal("ad2", Play.Sprite("adOn").spriteName);
		Assert.Equal("fork1", Play.Sprite("fork").spriteName);
		Assert.Equal("glass4", Play.Sprite("glass").spriteName);
		Assert.Equal(new[] { false, false, true, false }, new[] { "stuff1", "stuff2", "stuff3", "stuff4" }.Select(Play.Shown));

		Engine.Move(0, 0);
		// Down without a name holds nothing, so the tap is just the finger at (0, 0).
		Engine.Down();
		Engine.Play(0.1f);
		Engine.Up();
		// Instantiate names copies NAME(Clone).
		GameObject[] masks = Engine.objects.Where(o => o.name == "DepthMask(Clone)").ToArray();
		Assert.NotEmpty(masks);
		Assert.All(masks, mask => Assert.Equal(0f, mask.transform.position.x));
		// isPlaying stays true for one second after AudioSource.Play.
		Assert.True(GameObject.Find("EatSound").GetComponent<AudioSource>().isPlaying);

		Engine.Move(3, 0);
		Engine.Down();
		Engine.Play(0.1f);
		Engine.Up();
		// A tap at (3, 0) adds no mask.
		Assert.Equal(masks.Length, Engine.objects.Count(o => o.name == "DepthMask(Clone)"));

		GameObject.Find("home").SetActive(false);
		GameObject.Find("scene").GetComponent<FSCMainScript>().enableButtons();
		// enableButtons must set home active again.
		Assert.True(GameObject.Find("home").activeSelf);

		Engine.Press("home", "HomeButtonPressed");
		Assert.Contains("level 1", Play.Output);
	}
}
