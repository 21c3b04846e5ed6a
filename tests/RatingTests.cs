/*
 * Drives level 1 to check the rating dialog: on a first visit it stays off-screen at x -10, on the
 * next visit it slides to x 0, and once rated it stays off-screen. It also checks that feedback
 * mail goes out as a mailto line and that dismissing the dialog destroys it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RatingTests
{
	[Fact]
	public void DialogComesFromTheSecondVisitUntilRated()
	{
		// Clearing the saved prefs makes the next load count as a first visit.
		PlayerPrefs.DeleteAll();
		Play.Level(1);
		Engine.Play(3);
		Assert.Equal(-10f, Play.At("RatingDialog").x);

		Play.Level(1);
		Engine.Play(2.5f);
		Assert.Equal(0f, Play.At("RatingDialog").x, 3);

		Engine.Press("RatingDialog", "rateUs");
		Engine.Play(1);
		Assert.True(PlayerPrefsX.GetBool("RatingDialogs"));
		Assert.True(PlayerPrefs.HasKey("RatingDate"));
		Assert.Contains("open https://play.google.com/store/apps/details?id=", Play.Output);
		Assert.Equal(-10f, Play.At("RatingDialog").x, 3);

		Play.Level(1);
		Engine.Play(3);
		Assert.Equal(-10f, Play.At("RatingDialog").x);
	}

	[Fact]
	public void DialogSendsMailOrGoes()
	{
		Play.Level(1);
		Engine.Press("RatingDialog", "SendEmail");
		string mail = Play.Output.Split('\n').Single(line => line.StartsWith("open mailto:"));
		Assert.StartsWith("open mailto:feedback@studio.example?subject=", mail);
		Assert.Contains("%20", mail);
		// The subject must encode spaces as %20, never as plus signs.
		Assert.DoesNotContain("+", mail);

		GameObject dialog = GameObject.Find("RatingDialog");
		Engine.Press("RatingDialog", "destroyDialog");
		Assert.True(dialog.destroyed);
	}
}
