/*
 * Runs the sauce step. Start resets the shared GameManager wait fields and picks the sauce sprite
 * for selectedFlavor; any value outside 1 to 4 leaves the scene's own sprite. It also hides stuff1
 * to stuff4. SaucePressed plays the bowl clip for the flavour, shows the matching stuff sprite
 * after 2 s and loads scene 6 after 2 more seconds.
 */
using UnityEngine;
using System.Collections;

public class screen4Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.isWaitCalled = false;
		GameManager.Instance.waitBool = false;
		GameManager.Instance.count = 0;
		if (GameManager.Instance.selectedFlavor == 1) 
		{
			GameObject.Find("sauce").GetComponent<tk2dSprite>().SetSprite("4 4");
		}
		else if(GameManager.Instance.selectedFlavor == 2)
		{
			GameObject.Find("sauce").GetComponent<tk2dSprite>().SetSprite("3 4");
		}
		else if (GameManager.Instance.selectedFlavor == 3)
		{
			GameObject.Find("sauce").GetComponent<tk2dSprite>().SetSprite("2 4");
		}
		else if (GameManager.Instance.selectedFlavor == 4)
		{
			GameObject.Find("sauce").GetComponent<tk2dSprite>().SetSprite("1 4");
		}
		GameManager.Instance.AttachItweenPunch("sauce");
		// i runs from 1 to 4, hiding stuff1 to stuff4.
		for(int i = 1; i < 5; i++)
		{
			GameManager.Instance.DisableRenderer ("stuff" + i);
		}
		adsManager.Instance.showAdmobIntertitial ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Stops the sauce's punch tween first. Clip names do not follow flavour numbers: for example,
	/// flavour 2 plays "bowl1" and shows stuff2. Any value outside 1 to 4 acts like flavour 1.
	/// </summary>
	IEnumerator SaucePressed(){
		iTween.Stop(GameObject.Find("sauce"));
		switch (GameManager.Instance.selectedFlavor) 
		{
		case 1: 
			GameObject.Find("sauce").GetComponent<tk2dSpriteAnimator>().Play("bowl3");
			yield return new WaitForSeconds(2);
			GameManager.Instance.EnableRenderer("stuff1");
				break;
		case 2:
			GameObject.Find("sauce").GetComponent<tk2dSpriteAnimator>().Play("bowl1");
			yield return new WaitForSeconds(2);
			GameManager.Instance.EnableRenderer("stuff2");
			break;
		case 3:
			GameObject.Find("sauce").GetComponent<tk2dSpriteAnimator>().Play("bowl4");
			yield return new WaitForSeconds(2);
			GameManager.Instance.EnableRenderer("stuff3");
			break;
		case 4:
			GameObject.Find("sauce").GetComponent<tk2dSpriteAnimator>().Play("bowl2");
			yield return new WaitForSeconds(2);
			GameManager.Instance.EnableRenderer("stuff4");
			break;
		default: 
			GameObject.Find("sauce").GetComponent<tk2dSpriteAnimator>().Play("bowl3");
			yield return new WaitForSeconds(2);
			GameManager.Instance.EnableRenderer("stuff1");
			break;
		}
		yield return new WaitForSeconds(2);
		Application.LoadLevel(6);
	}

	/// <summary>
	/// Loads scene index 4, the same index that screen2Script loads when it finishes.
	/// </summary>
	void BackButtonPressed(){
		GameObject.Find ("buttonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel (4);
	}
}
