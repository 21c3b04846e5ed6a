/*
 * Each flavor button f1 to f4 carries this script. FlavorPressed disables all four buttons and
 * records the flavor number from the object's name. It then runs a timed packet and powder
 * sequence, clears the flavor bar away, and makes the pepper draggable.
 */
using UnityEngine;
using System.Collections;

public class flavorScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Disabling all four buttons first keeps a second press from starting a parallel sequence.
    /// </summary>
    IEnumerator FlavorPressed()
    {
        GameObject.Find("f1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("f2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("f3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("f4").GetComponent<tk2dButton>().enabled = false;

        // The object's name selects the number that FSCMainScript reads. Any other name leaves the
        // previous selectedFlavor unchanged, but the animation still runs.
        if (gameObject.name == "f1")
        {
            GameManager.Instance.selectedFlavor = 1;
            GameObject.Find("packet").GetComponent<tk2dSprite>().SetSprite("4 1");

        }
        else if (gameObject.name == "f2")
        {
            GameManager.Instance.selectedFlavor = 2;
            GameObject.Find("packet").GetComponent<tk2dSprite>().SetSprite("3 2");

        }
        else if (gameObject.name == "f3")
        {
            GameManager.Instance.selectedFlavor = 3;
            GameObject.Find("packet").GetComponent<tk2dSprite>().SetSprite("1 2");

        }
        else if (gameObject.name == "f4")
        {
            GameManager.Instance.selectedFlavor = 4;
            GameObject.Find("packet").GetComponent<tk2dSprite>().SetSprite("2 2");

        }

        // Timeline: the packet moves to x = 1 over 1.5 s and the wait matches. The animator starts
        // at 1.5 s, the powder appears at 3.3 s and hides at 5.1 s, and then the packet and bar
        // leave toward x = 10.
        iTween.MoveTo(GameObject.Find("packet"), iTween.Hash("x", 1, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", "", "oncompletetarget", transform.gameObject));
        yield return new WaitForSeconds(1.5f);

        GameManager.Instance.EnableUnityAnimator("packet");
        yield return new WaitForSeconds(1.8f);
        GameManager.Instance.EnableRenderer("powder");
        GameObject.Find("powder").GetComponent<tk2dSpriteAnimator>().Play();

        yield return new WaitForSeconds(1.8f);

        GameManager.Instance.DisableRenderer("powder");

        iTween.MoveTo(GameObject.Find("packet"), iTween.Hash("x", 10, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", "", "oncompletetarget", transform.gameObject));
        // Sorting order -10 draws the bar and buttons behind renderers with a higher order while
        // they slide out.
        GameObject.Find("bar").GetComponent<Renderer>().sortingOrder = -10;
        GameObject.Find("f1").GetComponent<Renderer>().sortingOrder = -10;
        GameObject.Find("f2").GetComponent<Renderer>().sortingOrder = -10;
        GameObject.Find("f3").GetComponent<Renderer>().sortingOrder = -10;
        GameObject.Find("f4").GetComponent<Renderer>().sortingOrder = -10;
        iTween.MoveTo(GameObject.Find("bar"), iTween.Hash("x", 10, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", "", "oncompletetarget", transform.gameObject));
        // Adds a Drag component to the pepper and loops a punch on it.
        GameObject.Find("pepper").AddComponent<Drag>();
        iTween.PunchScale(GameObject.Find("pepper"), iTween.Hash("x", 0.2f, "y", 0.2f, "time", 1, "easetype", iTween.EaseType.easeInBack, "loopType", iTween.LoopType.loop));
    }
}
