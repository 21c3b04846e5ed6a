/*
 * Runs a cooking step in which meat, oil, pepper and salt must each be dragged onto the pan, in
 * that order. Each frame, Update tests whether the next ingredient's collider overlaps the pan's
 * collider. Each check is gated on the flags of all earlier steps. A hit starts a coroutine that
 * plays the pour or sprinkle, shows the result in the pan and unlocks the next item. Start hides
 * the later pieces and resets the wait fields shared through GameManager. Once all four are in,
 * ShowSpatulla fades in result sprites chosen by GameManager.selectedFlavor and loads scene 4.
 */
using UnityEngine;
using System.Collections;

public class screen2Script : MonoBehaviour {

	/// <summary>
	/// Step flags, each set the first time its ingredient touches the pan. Later checks require
	/// every earlier flag, and nothing in this class clears them after Start.
	/// </summary>
	private bool isMeatCollided;
	private bool isOilCollided;
	private bool isPepperCollided;
	private bool isSaltCollided;
	private bool isSpatullaAppeared;
	/// <summary>
	/// Running alpha values for stuffA and stuff1 to stuff4, in that order. They are passed by ref
	/// to GameManager.Show, so that call can change them and the change carries over to the next
	/// call.
	/// </summary>
	private float alpha1;
	private float alpha2;
	private float alpha3;
	private float alpha4;
	private float alpha5;

	// Use this for initialization
	void Start () {
		alpha1 = 0;
		alpha2 = 0;
		alpha3 = 0;
		alpha4 = 0;
		alpha5 = 0;
		isSpatullaAppeared = false;
		isOilCollided = false;
		isMeatCollided = false;
		isPepperCollided = false;
		isSaltCollided = false;
		// The flavour buttons f1 to f4 start disabled, and they and bar start at sorting order -10
		// so they draw behind the scene. SpicePressed enables the buttons and raises all five to
		// order 4.
		GameObject.Find("f1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("f2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("f3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("f4").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("bar").GetComponent<Renderer> ().sortingOrder = -10;
		GameObject.Find ("f1").GetComponent<Renderer> ().sortingOrder = -10;
		GameObject.Find ("f2").GetComponent<Renderer> ().sortingOrder = -10;
		GameObject.Find ("f3").GetComponent<Renderer> ().sortingOrder = -10;
		GameObject.Find ("f4").GetComponent<Renderer> ().sortingOrder = -10;
		GameObject.Find("spice").GetComponent<tk2dButton>().enabled = false;
		GameManager.Instance.DisableUnityAnimator ("packet");
		// Removing Drag keeps the oil still until RunAnimation1 adds a new Drag after the meat
		// step.
		Destroy (GameObject.Find ("oil").GetComponent<Drag>());
		// A ping-pong punch scale marks the meat as the first item to drag.
		iTween.PunchScale(GameObject.Find("meat"), iTween.Hash("x", 0.2, "y", 0.2,"time", 1,
		                                                      "easetype", iTween.EaseType.spring, "loopType", 
		                                                      iTween.LoopType.pingPong));
		// The result sprites start at alpha 0 and stay invisible until ShowSpatulla passes them to
		// Show.
		GameObject.Find ("stuffA").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("stuff1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("stuff2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("stuff3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("stuff4").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameManager.Instance.DisableRenderer ("spatulla");
		GameManager.Instance.DisableRenderer ("meat-in-pan");
		GameManager.Instance.DisableRenderer ("oil-in-pan");
		GameManager.Instance.DisableRenderer ("powder");
		GameManager.Instance.DisableRenderer ("pepperPowder");
		GameManager.Instance.DisableRenderer ("saltPowder");
		GameObject.Find ("meat").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("powder").GetComponent<tk2dSpriteAnimator> ().Stop ();
		// Resets the wait state on the shared GameManager. The other screens' Start methods reset
		// the same three fields.
		GameManager.Instance.isWaitCalled = false;
		GameManager.Instance.waitBool = false;
		GameManager.Instance.count = 0;
		adsManager.Instance.showAdColony ();
	}
	
	// Update is called once per frame
	void Update () {
		// Each check stops running once its flag is set, so each step's coroutine starts once even
		// if the colliders keep overlapping.
		if(!isMeatCollided)
		{
			// Collider.bounds is an axis-aligned world box, so this tests box overlap rather than
			// exact shape.
			if (GameObject.Find ("meatCollider").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find ("pan").GetComponent<Collider>().bounds)) {
				// The flag is set in the same frame as the hit, so the next frame cannot start a
				// second RunAnimation1 for the meat.
				isMeatCollided = true;
				StartCoroutine(RunAnimation1("meat", "meat-in-pan", "chicken-on-shelf",new Vector2 (-2.19f, 1.8f)));
			}
		}
		if (!isOilCollided && isMeatCollided) 
		{
			if (GameObject.Find ("oilCollider").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find ("pan").GetComponent<Collider> ().bounds)) {
				GameObject.Find ("oilPouringSound").GetComponent<AudioSource>().Play();
				isOilCollided = true;
				StartCoroutine(RunAnimation1("oil", "oil-in-pan", "oil_on_ table", new Vector2 (-0.97f, 2.25f)));
			}
		}
		if(!isPepperCollided && isOilCollided && isMeatCollided)
		{
			if (GameObject.Find ("pepperCollider").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find ("pan").GetComponent<Collider>().bounds)) {
				// The pepper's sprite changes at the moment of contact, before its RunAnimation2
				// starts.
				GameObject.Find ("pepper").GetComponent<tk2dSprite>().SetSprite("pepper-2");
				isPepperCollided = true;
				StartCoroutine(RunAnimation2("pepper", "pepperPowder", "pepper-1", new Vector2(1.5f, 1.8f)));
			}
		}
		if(!isSaltCollided && isPepperCollided && isOilCollided && isMeatCollided)
		{
			if(GameObject.Find("saltCollider").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find("pan").GetComponent<Collider>().bounds)){
				GameObject.Find("salt").GetComponent<tk2dSprite>().SetSprite("salt-2");
				StartCoroutine(RunAnimation2("salt", "saltPowder", "salt-1", new Vector2(2.2f, 1.8f)));
				isSaltCollided = true;
			}
		}
		// Runs once all four ingredient flags are set.
		if(!isSpatullaAppeared && isSaltCollided && isPepperCollided && isOilCollided && isMeatCollided)
		{
			StartCoroutine(ShowSpatulla());
		}
	}

	/// <summary>
	/// Handles meat and oil. It first removes Drag, then moves the item to (0.7, 0.1) at sorting
	/// order 3 and plays its animator. After 2 s it shows the in-pan sprite, swaps the item to the
	/// `set` sprite and moves it to pos. Objects are looked up by name, so the strings passed from
	/// Update must match the scene's object names.
	/// </summary>
	IEnumerator RunAnimation1(string obj, string inPan, string set, Vector2 pos){
		Destroy (GameObject.Find (obj).GetComponent<Drag> ());
		GameObject.Find (obj).GetComponent<Renderer> ().sortingOrder = 3;
		GameObject.Find (obj).transform.position = new Vector2 (0.7f, 0.1f);
		GameObject.Find (obj).GetComponent<tk2dSpriteAnimator> ().Play();
		yield return new WaitForSeconds (2);
		GameManager.Instance.EnableRenderer (inPan);
		GameObject.Find (obj).GetComponent<tk2dSprite> ().SetSprite (set);
		GameObject.Find (obj).transform.position = pos;
		if (obj.Equals ("meat")) 
		{
			// Adding a new Drag hands dragging over to the oil, matching the Drag removed in
			// Start.
			GameObject.Find ("oil").AddComponent<Drag>();
			iTween.PunchScale(GameObject.Find("oil"), iTween.Hash("x", 0.2, "y", 0.2,"time", 1,
			                                                      "easetype", iTween.EaseType.spring, "loopType", 
			                                                      iTween.LoopType.pingPong));
		}
		// isOilCollided is already true here, because Update sets it before starting this
		// coroutine for the oil.
		if (obj.Equals ("oil") && isOilCollided) 
		{
			GameObject.Find("spice").GetComponent<tk2dButton>().enabled = true;
			iTween.PunchScale(GameObject.Find("spice"), iTween.Hash("x", 0.2, "y", 0.2,"time", 1,
			                                                      "easetype", iTween.EaseType.spring, "loopType", 
			                                                      iTween.LoopType.pingPong));
		}
	}

	/// <summary>
	/// Handles pepper and salt. Unlike RunAnimation1, it plays the powder object's animator instead
	/// of the item's own, with the item held at (0.7, 0.7). After 3.2 s the item gets the `set`
	/// sprite and moves to pos. Only the pepper's pass unlocks the salt.
	/// </summary>
	IEnumerator RunAnimation2(string obj, string powder, string set, Vector2 pos)
	{
		Destroy (GameObject.Find (obj).GetComponent<Drag> ());
		GameObject.Find (obj).transform.position = new Vector2 (0.7f, 0.7f);
		GameManager.Instance.EnableRenderer (powder);
		GameObject.Find (powder).GetComponent<tk2dSpriteAnimator> ().Play ();
		yield return new WaitForSeconds (3.2f);
		GameObject.Find (obj).GetComponent<tk2dSprite> ().SetSprite (set);
		GameObject.Find (obj).transform.position = pos;
		if (obj.Equals ("pepper")) 
		{
			GameObject.Find ("salt").AddComponent<Drag>();
			iTween.PunchScale(GameObject.Find("salt"), iTween.Hash("x", 0.2, "y", 0.2,"time", 1,
			                                                      "easetype", iTween.EaseType.spring, "loopType", 
			                                                      iTween.LoopType.pingPong));
		}
	}

	/// <summary>
	/// Destroys the spice button component so it cannot fire again and stops its punch tween. After
	/// 1 s it enables f1 to f4 and lifts them and bar to sorting order 4.
	/// </summary>
	IEnumerator SpicePressed(){
		Destroy (GameObject.Find ("spice").GetComponent<tk2dButton>());
		iTween.Stop (GameObject.Find ("spice"));
		yield return new WaitForSeconds (1);
		GameObject.Find("f1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("f2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("f3").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("f4").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("bar").GetComponent<Renderer> ().sortingOrder = 4;
		GameObject.Find ("f1").GetComponent<Renderer> ().sortingOrder = 4;
		GameObject.Find ("f2").GetComponent<Renderer> ().sortingOrder = 4;
		GameObject.Find ("f3").GetComponent<Renderer> ().sortingOrder = 4;
		GameObject.Find ("f4").GetComponent<Renderer> ().sortingOrder = 4;
	}

	void BackButtonPressed(){
		GameObject.Find ("buttonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel (2);
	}

	/// <summary>
	/// After 2 s it shows the spatula. If GameManager reports it being dragged, stuffA is passed to
	/// Show. Once stuffA's alpha is above 0.9, the stuff sprite for selectedFlavor is passed to
	/// Show instead. For example, selectedFlavor 3 drives stuff3 with alpha4, and any value outside
	/// 1 to 4 falls back to stuff1 with alpha2.
	/// </summary>
	IEnumerator ShowSpatulla(){
		yield return new WaitForSeconds(2);
		GameManager.Instance.EnableRenderer ("spatulla");
		if (GameManager.Instance.isSpatullaBeingDragged) 
		{
			GameManager.Instance.Show ("stuffA", ref alpha1);
			if (GameObject.Find ("stuffA").GetComponent<tk2dSprite> ().color.a > 0.9) 
			{
				switch (GameManager.Instance.selectedFlavor) 
				{
				case 1:
					GameManager.Instance.Show ("stuff1", ref alpha2);
					break;
				case 2:
					GameManager.Instance.Show ("stuff2", ref alpha3);
					break;
				case 3:
					GameManager.Instance.Show ("stuff3", ref alpha4);
					break;
				case 4:
					GameManager.Instance.Show ("stuff4", ref alpha5);
					break;
				default: 
					GameManager.Instance.Show("stuff1", ref alpha2);
						break;
				}
			}
		}
		// Once any of the four result sprites is above 0.9 alpha, this waits 1 s and loads scene
		// index 4.
		if (GameObject.Find ("stuff1").GetComponent<tk2dSprite> ().color.a > 0.9 ||
			GameObject.Find ("stuff2").GetComponent<tk2dSprite> ().color.a > 0.9 ||
			GameObject.Find ("stuff3").GetComponent<tk2dSprite> ().color.a > 0.9 ||
			GameObject.Find ("stuff4").GetComponent<tk2dSprite> ().color.a > 0.9) 
		{
			yield return new WaitForSeconds(1);
			Application.LoadLevel(4);
		}
	}
}
