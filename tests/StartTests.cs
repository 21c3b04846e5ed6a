/*
 * Checks the level 0 launch, the level 1 menu buttons and dragging in level 3, reading results
 * from the printed output, the saved prefs and object state. Launch prints a load of level 1 and
 * marks both purchases locked. Each unlock clears only its own flag, and a cleared flag stays
 * cleared after a reload.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void LaunchLoadsTheMenuAndLocksThePurchases()
	{
		PlayerPrefs.DeleteAll();
		Play.Level(0);
		Engine.Play(0.1f);
		Assert.Contains("level 1", Play.Output);
		Assert.True(PlayerPrefsX.GetBool("BOY_LOCKED"));
		Assert.True(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"));
	}

	[Fact]
	public void EachUnlockClearsItsOwnFlagForGood()
	{
		PlayerPrefs.DeleteAll();
		Play.Level(0);
		GameManager.Instance.unlockRemoveAds();
		Assert.False(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"));
		Assert.True(PlayerPrefsX.GetBool("BOY_LOCKED"));
		GameManager.Instance.unlockGirlCharacter();
		Assert.False(PlayerPrefsX.GetBool("BOY_LOCKED"));
		Play.Level(0);
		Assert.False(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"));
		Assert.False(PlayerPrefsX.GetBool("BOY_LOCKED"));
	}

	[Fact]
	public void MenuButtons()
	{
		Play.Level(1);
		Engine.Press("moreFun", "MoreFunButtonPressed");
		Assert.Contains("open https://play.google.com/store/apps/dev?id=", Play.Output);

		Engine.Press("yes", "exitYes");
		Assert.Contains("quit", Play.Output);

		// Turning these buttons off first lets the test see exitNo turn them back on while it
		// turns the dialog's own buttons off.
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("moreFun").GetComponent<tk2dButton>().enabled = false;
		Engine.Press("no", "exitNo");
		Assert.False(Play.Shown("exitDialog"));
		Assert.True(Play.On("play"));
		Assert.True(Play.On("moreFun"));
		Assert.False(Play.On("yes"));
		Assert.False(Play.On("no"));

		Engine.Press("play", "PlayButtonPressed");
		Assert.Contains("level 2", Play.Output);
	}

	[Fact]
	public void DragMovesOnlyWhatTheSceneAllows()
	{
		Play.Level(3);
		Play.DragTo("oil", 0, 0);
		// The drag toward the origin leaves oil at x -0.97.
		Assert.Equal(-0.97f, Play.At("oil").x);

		Engine.Down("meat");
		Engine.Move(-1, 0);
		Engine.Play(0.1f);
		// meat ends up exactly where the pointer went, at (-1, 0).
		Assert.Equal(-1f, Play.At("meat").x);
		Assert.Equal(0f, Play.At("meat").y);
		Engine.Up();
	}
}
