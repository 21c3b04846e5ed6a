/*
 * Runs a screen where the player picks a bowl, fork, glass and add-on, keeping each choice as a
 * string on the shared GameManager singleton so later scenes can read it. Start resets all four
 * choices, hides the dimming overlay "black", shows only the "stuff" object that matches
 * selectedFlavor, and then calls the ads manager's interstitial method. Each bar handler slides
 * its own picker group in to x 0.4 and the other three out to x 10, dims the screen and locks the
 * bar and navigation buttons. CrossPressed undoes that lock. The item handlers swap the shown
 * sprite and store its name, and the back and forward handlers load scenes 5 and 7.
 */
using UnityEngine;

public class screen5Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// These defaults are written every time the scene starts, so choices made on an earlier
		// visit are dropped and only picks made here reach GameManager.
		GameManager.Instance.selectedBowl = "bowl 1";
		GameManager.Instance.selectedFork = "largeTransparent";
		GameManager.Instance.selectedGlass = "largeTransparent";
		GameManager.Instance.selectedAdon = "largeTransparent";

		
		// The overlay starts hidden; the four bar handlers turn it on and CrossPressed turns it
		// off again.
		GameObject.Find("black").GetComponent<Renderer>().enabled = false;
		
			
		// i runs from 1 to 4, hiding stuff1 to stuff4 so that only the one the switch below turns
		// back on stays visible.
		for(int i=1;i<5;i++)
		{
			GameManager.Instance.DisableRenderer("stuff"+i);
		}
		
		// Flavors 1 to 4 map straight to stuff1 to stuff4. Any other value, such as 0 or 7, falls
		// to the default branch and shows stuff2, so exactly one is always visible.
		switch(GameManager.Instance.selectedFlavor) {
			case 1:
				GameManager.Instance.EnableRenderer("stuff1");
				
				
				break;
			case 2:
				GameManager.Instance.EnableRenderer("stuff2");
				
				
				break;
			case 3:
				GameManager.Instance.EnableRenderer("stuff3");
				
				
				break;
			case 4:
				GameManager.Instance.EnableRenderer("stuff4");
				
				
				break;
				
			default: 
				GameManager.Instance.EnableRenderer("stuff2");
				
				
				break;
					
		}
		
		// The ad call runs only after the scene is set up, so the chosen flavor is already showing
		// behind it.
		adsManager.Instance.showAdmobIntertitial();	
		
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Turns on the overlay and disables all six bar and navigation buttons, so no second picker
	/// can open and the scene cannot change while this one is up. Only CrossPressed turns them back
	/// on.
	/// </summary>
	void barBowlPressed()
	{
		GameObject.Find("black").GetComponent<Renderer>().enabled = true;
		GameObject.Find("barBowl").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barAd").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barFork").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barGlass").GetComponent<tk2dButton>().enabled = false;	
		GameObject.Find("back").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("forward").GetComponent<tk2dButton>().enabled = false;	
		
	
		// Only x is tweened, so y and z stay as placed in the scene. The bowl group moves to 0.4
		// and the other three groups move to 10. All four run together for 1.5 seconds with
		// easeInOutCirc.
		iTween.MoveTo(GameObject.Find("bowlThings"), iTween.Hash("x", 0.4, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("adThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));		
		iTween.MoveTo(GameObject.Find("glassThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));	
		iTween.MoveTo(GameObject.Find("forkThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));	
		
	}
	/// <summary>
	/// Same lock as barBowlPressed, but the fork group is the one that slides in.
	/// </summary>
	void barForkPressed()
	{
		GameObject.Find("black").GetComponent<Renderer>().enabled = true;
		GameObject.Find("barBowl").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barAd").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barFork").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barGlass").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("back").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("forward").GetComponent<tk2dButton>().enabled = false;	
		
		iTween.MoveTo(GameObject.Find("forkThings"), iTween.Hash("x", 0.4, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("adThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));		
		iTween.MoveTo(GameObject.Find("glassThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));							
		iTween.MoveTo(GameObject.Find("bowlThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));		
		
		
	}
	/// <summary>
	/// Same lock, but with the add-on group brought to x 0.4.
	/// </summary>
	void barAdPressed()
	{
		GameObject.Find("black").GetComponent<Renderer>().enabled = true;
		GameObject.Find("barBowl").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barAd").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barFork").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barGlass").GetComponent<tk2dButton>().enabled = false;	
		GameObject.Find("back").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("forward").GetComponent<tk2dButton>().enabled = false;
		
		
		iTween.MoveTo(GameObject.Find("adThings"), iTween.Hash("x", 0.4, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("bowlThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));		
		iTween.MoveTo(GameObject.Find("glassThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));	
		iTween.MoveTo(GameObject.Find("forkThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));	
		
		
	}
	/// <summary>
	/// Same lock, but with the glass group brought to x 0.4.
	/// </summary>
	void barGlassPressed()
	{
		GameObject.Find("black").GetComponent<Renderer>().enabled = true;
		GameObject.Find("barBowl").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barAd").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barFork").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("barGlass").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("back").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("forward").GetComponent<tk2dButton>().enabled = false;	
		
		iTween.MoveTo(GameObject.Find("glassThings"), iTween.Hash("x", 0.4, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));
		iTween.MoveTo(GameObject.Find("adThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));		
		iTween.MoveTo(GameObject.Find("bowlThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));		
		iTween.MoveTo(GameObject.Find("forkThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));	
		
		
	}
	
	
	/// <summary>
	/// The number picks the sprite by name. For example, i = 3 shows sprite "bowl3" on the "bowl"
	/// object and stores "bowl3". That means the sprite collection must contain a sprite with that
	/// exact name.
	/// </summary>
	public void bowlPressed(int i)
	{
		GameObject.Find("bowl").GetComponent<tk2dSprite>().SetSprite("bowl"+i);
		GameManager.Instance.selectedBowl = "bowl" +i;
	}
	/// <summary>
	/// Uses the prefix "ad" both for the sprite on "adOn" and for the value kept in selectedAdon.
	/// </summary>
	public void adPressed(int i)
	{
		GameObject.Find("adOn").GetComponent<tk2dSprite>().SetSprite("ad"+i);
		GameManager.Instance.selectedAdon = "ad"+i;
	}
	
	/// <summary>
	/// Builds the fork name the same way and logs the stored value.
	/// </summary>
	public void forkPressed(int i)
	{
		GameObject.Find("fork").GetComponent<tk2dSprite>().SetSprite("fork"+i);
		GameManager.Instance.selectedFork = "fork"+i;
		Debug.Log(GameManager.Instance.selectedFork);
	}
	/// <summary>
	/// Builds the glass name the same way and logs the stored value.
	/// </summary>
	public void glassPressed(int i)
	{
		GameObject.Find("glass").GetComponent<tk2dSprite>().SetSprite("glass"+i);
		GameManager.Instance.selectedGlass = "glass"+i;
		Debug.Log(GameManager.Instance.selectedGlass);
	}
	
	/// <summary>
	/// Reverses the lock set by the bar handlers, whatever the value of i.
	/// </summary>
	public void CrossPressed(int i)
	{
		GameObject.Find("black").GetComponent<Renderer>().enabled = false;
		GameObject.Find("barBowl").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("barAd").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("barFork").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("barGlass").GetComponent<tk2dButton>().enabled = true;	
		GameObject.Find("back").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("forward").GetComponent<tk2dButton>().enabled = true;
		// The mapping is: 1 is the bowl group, 2 the add-on group, 3 the glass group and 4 the
		// fork group. Each moves back to x 10. For any other i only a log line is written, so the
		// open group stays at x 0.4 even though the buttons are enabled again.
		switch(i)
		{
		case 1: Debug.Log("inside");
			
			
			iTween.MoveTo(GameObject.Find("bowlThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));	
			break;
		case 2:
			iTween.MoveTo(GameObject.Find("adThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));	
			break;
		case 3:
			iTween.MoveTo(GameObject.Find("glassThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));	
			break;
		case 4:
			iTween.MoveTo(GameObject.Find("forkThings"), iTween.Hash("x", 10, "easeType", iTween.EaseType.easeInOutCirc, "time", 1.5f, "oncomplete", "",
                                       "oncompletetarget", this.gameObject));	
			break;
		default: Debug.Log("none of these");
			break;

		}
		
	}
		
	
	
	/// <summary>
	/// Plays the button sound, then loads the scene at build index 5.
	/// </summary>
	void BackButtonPressed()
	{
		GameObject.Find("buttonSound").GetComponent<AudioSource>().Play();
	
		Application.LoadLevel(5);	
	
		
	}
	
	
	/// <summary>
	/// Plays the same sound, then loads build index 7.
	/// </summary>
	void ForwardButtonPressed()
	{
		GameObject.Find("buttonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel(7);
	}

}
