/*
 * Runs a drag-and-pour mixing mini-game. Start hides or freezes every effect object and adds Drag
 * to the bottles of the recipe chosen by GameManager.Instance.selected. Update then watches each
 * bottle's collider against the container; a first overlap removes that bottle's Drag and starts
 * RunAnimations, which pours the bottle and returns it. Once every recipe bottle's animation
 * passes 90%, the spoon button is unlocked. Pressing it runs SpoonPressed, a timed chain of
 * stirring visuals that ends by starting GoBackToScene, which marks the mini-game finished and
 * loads scene 4.
 */
using UnityEngine;
using System.Collections;

public class mixingSceneScript : MonoBehaviour {

	/// <summary>
	/// Guards GoBackToScene so it is started at most once, even if SpoonPressed reaches its end
	/// more than once.
	/// </summary>
	bool isloadLevelCalled;
	/// <summary>
	/// Set once the spoon is unlocked, so the looping PunchScale tween and the button enable in
	/// Update are not repeated every frame.
	/// </summary>
	bool isSpoonUnlocked;

	/// <summary>
	/// Resting positions that RunAnimations snaps each bottle back to at the end of its pour;
	/// assigned in Start.
	/// </summary>
	Vector2 bottle2Pos;
	Vector2 bottle4Pos;
	Vector2 bottle5Pos;
	Vector2 bottle1Pos;
	Vector2 bottle3Pos;
	/// <summary>
	/// One flag per bottle, in the order Update checks them: 0 bottle2, 1 bottle4, 2 bottle5, 3
	/// bottle1, 4 bottle3. A set flag stops a lasting overlap from restarting the pour every frame.
	/// </summary>
	bool[]  isCollided = new bool[5];

	// Use this for initialization
	void Start ()
	{

		for(int i=0;i<5;i++)
		{
			isCollided[i]=false;
		}
		GameManager.Instance.DisableTk2dAnimator("spoon3");	

		// Recipe 0 uses bottles 2, 4 and 5, and recipe 1 uses bottles 1 to 4. Only these bottles
		// get a Drag component, so only they can be moved into the container; any other selected
		// value adds none.
		if(GameManager.Instance.selected==0)
		{
			GameObject.Find("sample").GetComponent<tk2dSprite>().SetSprite("Untitled-2_0001_3");
			GameObject.Find("bottle2").AddComponent<Drag>();
			GameObject.Find("bottle4").AddComponent<Drag>();
			GameObject.Find("bottle5").AddComponent<Drag>();
		}
		else if(GameManager.Instance.selected==1)
		{
			GameObject.Find("sample").GetComponent<tk2dSprite>().SetSprite("sample 2");			
			GameObject.Find("bottle1").AddComponent<Drag>();
			GameObject.Find("bottle2").AddComponent<Drag>();
			GameObject.Find("bottle3").AddComponent<Drag>();
			GameObject.Find("bottle4").AddComponent<Drag>();
		}


		// Fixed world positions. For example, bottle2 ends its pour placed back at (0.754, 0.1).
		bottle1Pos = new Vector2(2.001719f,0.2467003f);
		bottle3Pos = new Vector2(-0.6993992f,2.068626f);		
		bottle2Pos = new Vector2(0.7540212f,0.1f);		
		bottle4Pos = new Vector2(0.5131f,2f);		
		bottle5Pos = new Vector2(-1.937703f,2f);

		isloadLevelCalled = false;		

		// The spoon button stays off until Update sees that every recipe bottle has finished
		// pouring.
		GameObject.Find("spoon").GetComponent<tk2dButton>().enabled=false;			

		GameObject.Find("spoon2").GetComponent<Animator>().enabled=false;		

		GameObject.Find("drop").GetComponent<Animator>().enabled=false;		

		// Builds the names bottle1 to bottle5 and bottle1Drop to bottle5Drop; the bottle animators
		// stay off until RunAnimations enables them.
		for(int i=1;i<=5;i++)
		{
			GameManager.Instance.DisableRenderer("bottle"+i+"Drop");
			GameManager.Instance.DisableUnityAnimator("bottle"+i+"Drop");
			GameManager.Instance.DisableUnityAnimator("bottle"+i);
		}

		GameObject.Find("water1").GetComponent<Animator>().enabled=false;	

		GameObject.Find("spoon").GetComponent<Animator>().enabled=false;			

		GameObject.Find("drop").GetComponent<Renderer>().enabled=false;			

		GameObject.Find("water2").GetComponent<Renderer>().enabled=false;			

		GameObject.Find("water2Front").GetComponent<Renderer>().enabled=false;			

		GameObject.Find("waterWhirl").GetComponent<Renderer>().enabled=false;			

		GameObject.Find("waterWhirl2").GetComponent<Renderer>().enabled=false;			

		GameObject.Find("spoon2").GetComponent<Renderer>().enabled=false;			

		GameObject.Find("spoon3").GetComponent<Renderer>().enabled=false;			

		GameObject.Find("portion").GetComponent<Renderer>().enabled=false;			

	}


	
	// Update is called once per frame
	void Update () {

		// Checked every frame for all five bottles, whatever the recipe. Removing Drag before the
		// pour keeps the player from moving the bottle while it animates.
		if(GameObject.Find("bottle2Collider").GetComponent<Collider>().bounds.Intersects
		   (GameObject.Find("containerCollider").GetComponent<Collider>().bounds) && isCollided[0]==false)
			
		{	
			isCollided[0]=true;
			Destroy(GameObject.Find("bottle2").GetComponent<Drag>());
			StartCoroutine(RunAnimations("bottle2","bottle2Drop","bottle2Cork",bottle2Pos));
			
		}

		if(GameObject.Find("bottle4Collider").GetComponent<Collider>().bounds.Intersects
		   (GameObject.Find("containerCollider").GetComponent<Collider>().bounds) && isCollided[1]==false)
		{	
			isCollided[1]=true;
			Destroy(GameObject.Find("bottle4").GetComponent<Drag>());
			StartCoroutine(RunAnimations("bottle4","bottle4Drop","bottle4Cork",bottle4Pos));
		}

		if(GameObject.Find("bottle5Collider").GetComponent<Collider>().bounds.Intersects
		   (GameObject.Find("containerCollider").GetComponent<Collider>().bounds) && isCollided[2]==false)
		{	
			isCollided[2]=true;
			Destroy(GameObject.Find("bottle5").GetComponent<Drag>());
			StartCoroutine(RunAnimations("bottle5","bottle5Drop","bottle5Cork",bottle5Pos));
		}

		if(GameObject.Find("bottle1Collider").GetComponent<Collider>().bounds.Intersects
		   (GameObject.Find("containerCollider").GetComponent<Collider>().bounds) && isCollided[3]==false)
		{	
			isCollided[3]=true;
			Destroy(GameObject.Find("bottle1").GetComponent<Drag>());
			StartCoroutine(RunAnimations("bottle1","bottle1Drop","bottle1Cork",	bottle1Pos));
		}

		if(GameObject.Find("bottle3Collider").GetComponent<Collider>().bounds.Intersects
		   (GameObject.Find("containerCollider").GetComponent<Collider>().bounds) && isCollided[4]==false)
		{	
			isCollided[4]=true;
			Destroy(GameObject.Find("bottle3").GetComponent<Drag>());
			StartCoroutine(RunAnimations("bottle3","bottle3Drop","bottle3Cork",bottle3Pos));
		}
		

		// The spoon unlocks once, when every bottle in the recipe is past 90% of its animation.
		if(GameManager.Instance.selected == 0 && !isSpoonUnlocked)
		{
			// normalizedTime is completed loops plus progress, so 0.95 means 95% through the first
			// play. Because the checks are nested, the last bottle to pour decides the frame on
			// which the spoon unlocks.
			if(GameObject.Find("bottle2").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f)
			{							
				if(GameObject.Find("bottle4").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f)
				{							
					if(GameObject.Find("bottle5").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f)
					{
						// The punch tween loops to draw attention to the spoon until SpoonPressed
						// removes it.
						iTween.PunchScale(GameObject.Find("spoon"),iTween.Hash("x",0.3,"y",0.3,"time",1,"easetype",iTween.EaseType.easeInBack,"loopType",iTween.LoopType.loop));
						GameObject.Find("spoon").GetComponent<tk2dButton>().enabled=true;			
						isSpoonUnlocked=true;
					}
				}
			}
		}
		else if(GameManager.Instance.selected == 1 && !isSpoonUnlocked)
		{
			if(GameObject.Find("bottle2").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f)
			{							
				if(GameObject.Find("bottle4").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f)
				{							
					if(GameObject.Find("bottle1").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f)
					{							
						if(GameObject.Find("bottle3").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime > 0.9f)
						{							
							iTween.PunchScale(GameObject.Find("spoon"),iTween.Hash("x",0.3,"y",0.3,"time",1,"easetype",iTween.EaseType.easeInBack,"loopType",iTween.LoopType.loop));
							GameObject.Find("spoon").GetComponent<tk2dButton>().enabled=true;			
							isSpoonUnlocked=true;
						}
					}
				}
			}
		}

		if(GameObject.Find("spoon2collider").GetComponent<Collider>().bounds.Intersects(
			GameObject.Find("dropCollider").GetComponent<Collider>().bounds))
		{
		}

	}

	/// <summary>
	/// Pours one bottle: it starts the bottle animation and hides the cork. After 1.3 s it shows
	/// and animates the drop; after a further 1.8 s (3.1 s in all) it plays the drop sound, moves
	/// the bottle to pos and shows the cork again.
	/// </summary>
	IEnumerator RunAnimations(string bottle,string drop,string cork,Vector2 pos)
	{
		
		GameObject.Find(bottle).GetComponent<Animator>().enabled=true;			
		
		GameObject.Find(cork).GetComponent<Renderer>().enabled=false;			
		
		yield return new WaitForSeconds(1.3f);
		
		GameObject.Find(drop).GetComponent<Renderer>().enabled=true;			
		
		GameObject.Find(drop).GetComponent<Animator>().enabled=true;			
		
		yield return new WaitForSeconds(1.8f);
		
		GameObject.Find("dropSound").GetComponent<AudioSource>().Play();
		
		GameObject.Find(bottle).transform.position=pos;			
		
		GameObject.Find(cork).GetComponent<Renderer>().enabled=true;			
	}

	/// <summary>
	/// The spoon's tk2dButton message. The button is disabled first so a second tap cannot start a
	/// parallel sequence.
	/// </summary>
	IEnumerator SpoonPressed()
	{
		GameObject.Find("spoon").GetComponent<tk2dButton>().enabled=false;			
		
		// Both iTween components are destroyed and iTween.Stop is called, so the looping punch
		// scale started in Update no longer fights the spoon's own animation.
		Destroy(GameObject.Find("spoon").GetComponent<iTween>());
		
		Destroy(GameObject.Find("spoon2").GetComponent<iTween>());
		
		GameObject.Find("spoon").GetComponent<Animator>().enabled=true;			
		
		GameObject.Find("water1").GetComponent<Animator>().enabled=true;			
		
		iTween.Stop(GameObject.Find("spoon"));
		
		// The poured drops are hidden, and the water, its front layer and the whirl are shown in
		// their place.
		GameObject.Find("bottle2Drop").GetComponent<Renderer>().enabled=false;			
		
		GameObject.Find("bottle4Drop").GetComponent<Renderer>().enabled=false;			
		
		GameObject.Find("bottle5Drop").GetComponent<Renderer>().enabled=false;			
		
		GameObject.Find("bottle1Drop").GetComponent<Renderer>().enabled=false;			
		
		GameObject.Find("bottle3Drop").GetComponent<Renderer>().enabled=false;			
		
		GameObject.Find("water1").GetComponent<Renderer>().enabled=true;			
		
		GameObject.Find("water1Front").GetComponent<Renderer>().enabled=true;			
		
		GameObject.Find("waterWhirl").GetComponent<Renderer>().enabled=true;			
		
		// The stirring runs in timed stages: 3 s of the first whirl, 2 s of the second spoon and
		// whirl, 1 s before the portion appears and 2 s before the final sprite. That is about 8 s
		// before GoBackToScene starts.
		yield return new WaitForSeconds(3);
		
		iTween.MoveTo(GameObject.Find("bottle"),iTween.Hash("x", 2, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", transform.gameObject));	
		
		GameObject.Find("waterWhirl").GetComponent<Renderer>().enabled=false;
		
		GameObject.Find("spoon").GetComponent<Renderer>().enabled=false;
		
		GameObject.Find("waterWhirl2").GetComponent<Renderer>().enabled=true;
		
		GameObject.Find("spoon2").GetComponent<Renderer>().enabled=true;
		
		GameObject.Find("spoon2").GetComponent<Animator>().enabled=true;			
		
		yield return new WaitForSeconds(2);
		
		GameObject.Find("water1").GetComponent<Animator>().enabled=false;			
		
		Debug.Log("spoon2 animation completed");
		
		GameObject.Find("waterWhirl2").GetComponent<Renderer>().enabled=false;		
		
		GameObject.Find("spoon2").GetComponent<Renderer>().enabled=false;		
		
		GameObject.Find("spoon3").GetComponent<Renderer>().enabled=true;			
		
		GameManager.Instance.EnableTk2dAnimator("spoon3");	
		
		yield return new WaitForSeconds(1);
		
		GameObject.Find("portion").GetComponent<Renderer>().enabled=true;			
		
		yield return new WaitForSeconds(2);
		
		GameObject.Find("spoon3").GetComponent<tk2dSprite>().SetSprite("spoon 1 new");		
		
		if(!isloadLevelCalled)
		{
			isloadLevelCalled=true;
			
			StartCoroutine(GoBackToScene());
		}
	}

	/// <summary>
	/// Plays the pouring sound and waits 3 s so it can be heard, then sets isMiniGameFinised on the
	/// shared GameManager before loading scene index 4.
	/// </summary>
	IEnumerator GoBackToScene()
	{
		GameObject.Find("pouringSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(3);
		GameManager.Instance.isMiniGameFinised = true;		
		Application.LoadLevel(4);
	}
}
