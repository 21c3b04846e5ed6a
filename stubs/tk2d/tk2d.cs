// Stand-in for 2D Toolkit (tk2d), not the toolkit itself: sprites, sprite animators and buttons
// as engine parts, with the members the game's scripts call. Nothing is drawn; the player's
// `press` command is a button's tap.
using UnityEngine;

public class tk2dSprite : Component
{
	internal string spriteName = "";

	public Color color = new Color(1, 1, 1, 1);

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}

public class tk2dSpriteAnimator : Behaviour
{
	internal string clip;

	public void Play()
	{
		clip = "default";
	}

	public void Play(string name)
	{
		clip = name;
	}

	public void Stop()
	{
		clip = null;
	}
}

public class tk2dButton : Behaviour
{
}
