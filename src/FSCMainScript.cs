/*
 * Runs the scene where the finished dish is shown and eaten. Start loops punch animations on the
 * buttons, shows the one topping object chosen by GameManager's selectedFlavor, and sets the bowl,
 * add-on, fork and glass sprites to the names stored in GameManager. While the pointer is held,
 * each frame converts it to world space and passes it to AddMask, which clones DepthMask at that
 * point inside a fixed rectangle. Button handlers reset GameManager flags and load scenes by build
 * index, and some also call adsManager.
 */
using UnityEngine;
using System.Collections;

public class FSCMainScript : MonoBehaviour
{
	public string ApiQuery = string.Empty;
	private GameObject exitDialog;
	private bool isExitDialogShown;
	private static FSCMainScript instance;
    private GameObject BtnHome,BtnReplay,BtnCapture,BtnFacebook,toolbox;
    public GameObject btn;
    private bool once;
    private Vector3 screenPoint;
    Vector3 offset;
	
	/// <summary>
	/// Returns the component that Start stored; if it is read before any Start has run, the getter
	/// constructs one itself.
	/// </summary>
	public static FSCMainScript Instance
	{
		get{
			if (instance == null) {
			
				instance = new FSCMainScript ();
			}
			
			return instance;
		}
	}

	// Use this for initialization
	void Start ()
    {
        // Start stores this component, so later reads of Instance return the scene object rather
        // than building a new one.
        instance = this;
        GameManager.Instance.AttachItweenPunch("facebook");
        GameManager.Instance.AttachItweenPunch("replay");
        GameManager.Instance.AttachItweenPunch("home");
        BtnHome = GameObject.Find("home");
        GameManager.Instance.AttachItweenPunch("capture");

        // Sorting order 6 draws the particles above renderers with a lower order in the same
        // sorting layer.
        GameObject.Find("particles").GetComponent<Renderer>().sortingOrder = 6;

		// Hides stuff1 to stuff4 (i runs 1 to 4), so only the object enabled by the switch below
		// stays visible.
		for(int i=1;i<5;i++){
            GameManager.Instance.DisableRenderer("stuff"+i);
		}

		// Flavors 1 to 4 map to the object with the same number. Any other value, including the
		// default 0 when nothing was picked, falls back to stuff2.
		switch (GameManager.Instance.selectedFlavor) {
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
        Debug.Log(GameManager.Instance.selectedBowl);
        // SetSprite looks the sprite up by the name held in GameManager, for example the default
        // "bowl 1". The object's sprite collection must contain that name.
        GameObject.Find("bowl").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedBowl + "");
        GameObject.Find("adOn").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedAdon + "");
        GameObject.Find("fork").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedFork + "");
        GameObject.Find("glass").GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.selectedGlass + "");

		isExitDialogShown = false;
		
		adsManager.Instance.showAppLovin();
    }

	/// <summary>
	/// Waits one second only while RatingDialogs is unset, then always sets isRatingFirstTime.
	/// MainMenuScript requires that flag before it slides the rating dialog in.
	/// </summary>
	public IEnumerator ShowRateUsDialog ()
	{
		if (PlayerPrefsX.GetBool ("RatingDialogs") == false) {
			yield return new WaitForSeconds (1);
        }

        PlayerPrefsX.SetBool("isRatingFirstTime", true);

    }
	
	// Update is called once per frame; the finger eats where it touches
	void Update ()
    {
		// GetMouseButton stays true on every frame the button is held, so a drag leaves a trail of
		// masks, one per frame.
		if (Input.GetMouseButton(0))
		{
			Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			AddMask(point.x, point.y);
		}
	}

	public void AddMask(float x,float y)
	{
		// The point must fall inside a fixed world rectangle. For example, (0, 0) passes, while
		// (2.5, 0) fails because x is above 1.986897, and nothing happens.
		if (x>-1.549063f && x<1.986897f &&  y<3.704161f && y>-2.551768f) {
			Debug.Log("eating");
			// Clones are named with a "(Clone)" suffix, so Find keeps returning the original
			// DepthMask.
			Instantiate (GameObject.Find("DepthMask"),new Vector3(x,y,0f),Quaternion.identity);
			// Checking isPlaying stops the sound from restarting on every frame while the pointer
			// is held.
			if (GameObject.Find("EatSound").GetComponent<AudioSource>().isPlaying==false)
				GameObject.Find("EatSound").GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Index 1 also destroys bgSound before loading. Any other index only loads that scene.
	/// </summary>
	void eventHandler(int i){
		if (i==1) {
			Destroy(GameObject.Find("bgSound"));
		}
		Application.LoadLevel(i);
	}
    /// <summary>
    /// Clears isMiniGameFinised before loading scene 1, then asks for an AdMob interstitial.
    /// </summary>
    void HomeButtonPressed()
    {
        GameManager.Instance.isMiniGameFinised = false;
        Application.LoadLevel(1);
        adsManager.Instance.showAdmobIntertitial();
    }

    void ReplayButtonPressed()
    {
        Application.LoadLevel(1);
        adsManager.Instance.showAppLovin();
    }

	void exitNo(){
		isExitDialogShown = false;
	}

	void exitYes()
	{
		GameManager.Instance.isMiniGameFinised = false;
		Application.LoadLevel(2);
	}
    void BackButtonPressed()
    {
        GameManager.Instance.isMiniGameFinised = false;

        Application.LoadLevel(4);
    }

    /// <summary>
    /// BtnHome is found in Start, so this method relies on Start having run first.
    /// </summary>
    public void enableButtons()
    {
        Debug.Log("btn visible");

        BtnHome.SetActive(true);
    }
}
