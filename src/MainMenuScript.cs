/*
 * Runs the main menu. Start resets GameManager's wait counter, loops punch animations on play and
 * logo, enables both menu buttons, initializes ads and starts the rating coroutine. Update then
 * advances the counter every frame. Each button handler plays the click sound before loading scene
 * 2, opening the store page, quitting, or closing the exit dialog.
 */
using UnityEngine;
using System.Collections;

public class MainMenuScript : MonoBehaviour
{
	private GameObject exitDialog;
	private bool isExitDialogShown;
	// Use this for initialization
	void Start ()
    {
		// Resetting here makes count measure the time since this menu opened.
		GameManager.Instance.isWaitCalled = false;
		GameManager.Instance.count = 0;

		iTween.PunchScale(GameObject.Find ("play"), iTween.Hash("x", 0.3f, "y", 0.3f, "time", 1, "easetype", iTween.EaseType.easeInBack, "loopType", iTween.LoopType.loop));
		iTween.PunchScale(GameObject.Find ("logo"), iTween.Hash("x", 0.3f, "y", 0.3f, "time", 1, "easetype", iTween.EaseType.easeInBack, "loopType", iTween.LoopType.loop));


		exitDialog = GameObject.Find ("exitDialog");
		isExitDialogShown = false;

		GameObject.Find ("moreFun").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("play").GetComponent<tk2dButton> ().enabled = true;
		adsManager.Instance.intializeAllAds ();
        adsManager.Instance.visibleAdmob();
        StartCoroutine(ShowRateUsDialog());
    }

	/// <summary>
	/// Slides the dialog in only when the user has not rated and isRatingFirstTime is set. Because
	/// the flag is always set at the end, a fresh install skips the dialog on its first menu visit
	/// and shows it on later visits, until rateUs sets RatingDialogs.
	/// </summary>
	public IEnumerator ShowRateUsDialog ()
	{
		if (PlayerPrefsX.GetBool ("RatingDialogs") == false && PlayerPrefsX.GetBool("isRatingFirstTime") == true) {
			yield return new WaitForSeconds (1);
			// Moves the dialog to the world origin over one second with a bounce.
			iTween.MoveTo (GameObject.Find ("RatingDialog"), iTween.Hash ("position", new Vector3 (0, 0, 0), "easeType", iTween.EaseType.easeOutBounce, "time", 1, "oncompletetarget", gameObject));
		}
		PlayerPrefsX.SetBool("isRatingFirstTime", true);
	}
	
	// Update is called once per frame
	void Update ()
    {
		GameManager.Instance.Wait ();
	}

    void PlayButtonPressed()
    {
            GameObject.Find("buttonSound").GetComponent<AudioSource>().Play();

            Application.LoadLevel(2);
    }
    void MoreFunButtonPressed()
    {
        GameObject.Find("buttonSound").GetComponent<AudioSource>().Play();

        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }
    /// <summary>
    /// Hides the dialog and its yes and no renderers, disables those two buttons, and re-enables
    /// play and moreFun, so input returns to the menu.
    /// </summary>
    void exitNo()
    {
        GameObject.Find("buttonSound").GetComponent<AudioSource>().Play();

        isExitDialogShown = false;
        GameObject.Find("blackSheet").GetComponent<Renderer>().enabled = false;
        GameObject.Find("moreFun").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
        Debug.Log("It is in update");

        GameObject.Find("exitDialog").GetComponent<Renderer>().enabled = false;
        GameObject.Find("no").GetComponent<Renderer>().enabled = false;
        GameObject.Find("yes").GetComponent<Renderer>().enabled = false;

        iTween.PunchScale(GameObject.Find("exitDialog"), iTween.Hash("x", 0.3f, "y", 0.3f, "time", 1, "oncompletetarget", gameObject));

        GameObject.Find("no").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("yes").GetComponent<tk2dButton>().enabled = false;
    }
    void exitYes()
    {
        GameObject.Find("buttonSound").GetComponent<AudioSource>().Play();

        Debug.Log("exit yes");
        Application.Quit ();
    }
}
