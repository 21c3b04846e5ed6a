/*
 * Runs a noodle-boiling step. First the jug must be dragged onto the pan, which reveals the
 * indicator and enables the stove button. OnButtonPressed then lights the flame, boils the water
 * and, about 4.6 s later, sets isFlameAppeared and enables the bowl. BowlPressed shows the
 * noodles, and only after isFlameAppeared is set does Update accept them reaching the pan. After
 * that, Update calls Show, Fade and GameManager.Wait each frame and loads scene 5 once
 * GameManager.count reaches 5.
 */
using UnityEngine;
using System.Collections;

public class screen3Script : MonoBehaviour {


	private bool isJugCollided;
	private bool isFlameAppeared;
	private bool isNoodleCollided;
	/// <summary>
	/// Alpha values for the noodles (a1) and noodle-1 (a2), passed by ref to Fade and Show. a1
	/// starts at 1 and a2 at 0, matching noodle-1's transparent starting colour.
	/// </summary>
	private float a1;
	private float a2;

	// Use this for initialization
	void Start () {
		a1 = 1;
		a2 = 0;
		GameObject.Find ("noodle-1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("button").GetComponent<tk2dButton>().enabled = false;
		isNoodleCollided = false;
		isFlameAppeared = false;
		isJugCollided = false;
		GameObject.Find ("water").GetComponent<Renderer>().enabled = false;
		GameObject.Find ("flame").GetComponent<Renderer>().enabled = false;
		// Both particle emitters and the flame stay off until OnButtonPressed turns them on.
		GameObject.Find ("OuterCore").GetComponent<ParticleEmitter>().enabled = false;
		GameObject.Find ("noodles").GetComponent<Renderer>().enabled = false;
		GameObject.Find ("InnerCore").GetComponent<ParticleEmitter>().enabled = false;
		GameObject.Find ("indicator").GetComponent<Renderer>().enabled = false;
		GameObject.Find ("bowl").GetComponent<tk2dButton>().enabled = false;
		GameManager.Instance.AttachItweenPunch ("jug");
		GameManager.Instance.AttachItweenPunch ("indicator");
		GameManager.Instance.count = 0;
		GameManager.Instance.isWaitCalled = false;
		GameManager.Instance.waitBool = false;
		adsManager.Instance.showAdmobIntertitial ();
	}
	
	// Update is called once per frame
	void Update () {
		if(!isJugCollided)
		{
			if (GameObject.Find ("jugCollider").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find ("pan").GetComponent<Collider>().bounds)) {
				// The jug plays its pour at (-1, -1) and after 3 s rests at (-0.8, 2).
				StartCoroutine(RunAnimation("jug",new Vector2(-1.0f, -1.0f), "jug", new Vector2(-0.8f, 2.0f)));
				isJugCollided = true;
				GameObject.Find("indicator").GetComponent<Renderer>().enabled = true;
				GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
			}
		}
		// The noodles are accepted only after OnButtonPressed has finished and set
		// isFlameAppeared.
		if (!isNoodleCollided && isFlameAppeared && isJugCollided) 
		{
			if (GameObject.Find ("noodlesCollider").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find ("pan").GetComponent<Collider> ().bounds)) {
				GameObject.Find ("noodlesPouringSound").GetComponent<AudioSource>().Play();
				StartCoroutine(RunAnimation("noodles",new Vector2(-0.36f, -2.2f), "noodle-1", new Vector2(-0.05f, -2.24f)));
				isNoodleCollided = true;
			}
		}
		if(isNoodleCollided)
		{
			// Fading continues while noodle-1 is below 0.9 alpha.
			if(GameObject.Find("noodle-1").GetComponent<tk2dSprite>().color.a <0.9f ||
			   GameObject.Find("noodles").GetComponent<tk2dSprite>().color.a <0.0f)
			{
				GameManager.Instance.Show("noodle-1", ref a2);
				GameManager.Instance.Fade("noodles", ref a1);
			}
			// Wait is called only while waitBool is false, and count is checked right after each
			// call. The move to scene 5 therefore depends on how Wait advances count and waitBool.
			if(!GameManager.Instance.waitBool){
				GameManager.Instance.Wait();
				if(GameManager.Instance.count >= 5)
				{
					Application.LoadLevel(5);
				}
			}
		}

	}

	/// <summary>
	/// Shared by the jug and the noodles. It moves obj to animPos and plays its animator, shows the
	/// water after 1 s, and moves obj to pos 2 s later. The water is enabled on both calls, and
	/// only the jug uses `set`.
	/// </summary>
	IEnumerator RunAnimation(string obj, Vector2 animPos, string set, Vector2 pos){
		Destroy (GameObject.Find (obj).GetComponent<Drag> ());
		GameObject.Find (obj).transform.position = animPos;
		GameObject.Find (obj).GetComponent<tk2dSpriteAnimator> ().Play ();
		yield return new WaitForSeconds (1);
		GameObject.Find ("water").GetComponent<Renderer> ().enabled = true;
		yield return new WaitForSeconds (2);
		if (obj.Equals ("jug")) 
		{
			GameObject.Find (obj).GetComponent<tk2dSprite> ().SetSprite (set);
		}
		GameObject.Find (obj).transform.position = pos;
	}

	/// <summary>
	/// After 1 s this hides the bowl and enables the noodles' renderer, which starts disabled in
	/// Start.
	/// </summary>
	IEnumerator BowlPressed(){
		yield return new WaitForSeconds(1);
		GameObject.Find("bowl").GetComponent<Renderer>().enabled = false;
		GameObject.Find("noodles").GetComponent<Renderer> ().enabled = true;
	}

	void BackButtonPressed(){
		GameObject.Find ("buttonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel (3);
	}

	/// <summary>
	/// Does nothing unless the jug is in and the flame is not yet lit. The button is disabled
	/// before the first yield so it cannot be pressed again during the sequence. Timeline: the off
	/// sprite after 0.1 s, particles and flame 0.5 s later, the water animation 2 s later, then the
	/// bowl unlocks 2 s after that.
	/// </summary>
	IEnumerator OnButtonPressed(){
		if (!isFlameAppeared && isJugCollided) 
		{
			GameObject.Find("waterBoilingSound").GetComponent<AudioSource>().Play();
			GameObject.Find ("indicator").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("button").GetComponent<tk2dButton>().enabled = false;
			yield return new WaitForSeconds (0.1f);
			GameObject.Find ("button").GetComponent<tk2dSprite> ().SetSprite ("off-button");
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("InnerCore").GetComponent<ParticleEmitter> ().enabled = true;
			GameObject.Find ("OuterCore").GetComponent<ParticleEmitter> ().enabled = true;
			GameObject.Find ("flame").GetComponent<Renderer> ().enabled = true;
			yield return new WaitForSeconds (2);
			GameObject.Find ("water").GetComponent<tk2dSpriteAnimator> ().Play ();
			yield return new WaitForSeconds (2);
			isFlameAppeared = true;
			iTween.PunchScale(GameObject.Find("bowl"), iTween.Hash("x", 0.2, "y", 0.2,"time", 1,
			                                                      "easetype", iTween.EaseType.spring, "loopType", 
			                                                      iTween.LoopType.pingPong));
			GameObject.Find("bowl").GetComponent<tk2dButton>().enabled = true;

		}
	}
}
