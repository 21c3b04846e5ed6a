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
	public void MenuButtons()
	{
		Play.Level(1);
		Assert.True(Engine.Press("moreFun", "MoreFunButtonPressed"));
		Assert.Contains("open https://play.google.com/store/apps/dev?id=", Play.Output);

		Engine.Press("yes", "exitYes");
		Assert.Contains("quit", Play.Output);

		GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("moreFun").GetComponent<tk2dButton>().enabled = false;
		Engine.Press("no", "exitNo");
		Assert.False(GameObject.Find("exitDialog").GetComponent<Renderer>().enabled);
		Assert.True(GameObject.Find("play").GetComponent<tk2dButton>().enabled);
		Assert.True(GameObject.Find("moreFun").GetComponent<tk2dButton>().enabled);
		Assert.False(GameObject.Find("yes").GetComponent<tk2dButton>().enabled);
		Assert.False(GameObject.Find("no").GetComponent<tk2dButton>().enabled);

		Engine.Press("play", "PlayButtonPressed");
		Assert.Contains("level 2", Play.Output);
	}

	[Fact]
	public void DragMovesOnlyWhatTheSceneAllows()
	{
		Play.Level(3);
		Engine.Down("oil");
		Engine.Move(0, 0);
		Engine.Play(0.1f);
		Engine.Up();
		Assert.Equal(-0.97f, Play.At("oil").x);

		Engine.Down("meat");
		Engine.Move(-1, 0);
		Engine.Play(0.1f);
		Assert.Equal(-1f, Play.At("meat").x);
		Assert.Equal(0f, Play.At("meat").y);
		Engine.Up();
	}
}
