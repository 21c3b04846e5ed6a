/*
 * Runs a vegetable-cutting scene as a chain of eight stages kept in waitArray, each stage opened
 * by the one before it. Even stages call GameManager.Instance.Wait each frame until its count
 * reaches 2, slide a whole vegetable to x 0 and set waitBool. waitBool holds every stage until the
 * handle cuts that vegetable; the cut resets count and waitBool and swaps the vegetable for its
 * slice. Odd stages wait for count 1 and slide the slice off to x 10. The vegetables come in the
 * order capsicum, tomato, onion, carrot, and the last stage loads scene 3.
 */
using UnityEngine;

public class screen1Script : MonoBehaviour {

		/// <summary>
		/// Slice objects hidden in Start; each one is shown when its vegetable is cut.
		/// </summary>
		string[] rendererArray = {"capsicum_slice","onion_slice","carrot_slice","tomato_slice"};
		/// <summary>
		/// Stage gates, where false means the stage is active. Index 0 keeps its default false, so
		/// stage 0 runs first; indices 1 to 7 start true and are opened one at a time.
		/// </summary>
		bool[] waitArray = new bool[8];
		/// <summary>
		/// Per-vegetable cut flags in the order capsicum, tomato, onion, carrot, so each cut is
		/// recorded only once.
		/// </summary>
		bool[] isCollieded = new bool[4];
		bool[] objectCalled = new bool[4];
	// Use this for initialization
	void Start(){

		// The wait counters live on the shared GameManager, so they are cleared here before stage
		// 0 uses them.
		GameManager.Instance.isWaitCalled = false;
		GameManager.Instance.waitBool = false;
		GameManager.Instance.count = 0;

		for(int i=0;i<4;i++)
		{
			isCollieded[i]=false;
		}
		for(int i=1;i<8;i++)
		{
			waitArray[i]=true;
		}

		for(int i=1;i<4;i++)
		{
			objectCalled[i]=true;
		}


		for(int i =0;i<4;i++)
		{
			GameManager.Instance.DisableRenderer(rendererArray[i]);
		}

		adsManager.Instance.showAdmobIntertitial();

	}

	void Update ()
	{	
		// Stage 0: once count reaches 2, the capsicum slides in and waitBool blocks all stages
		// until the capsicum is cut.
		if(!waitArray[0] && !GameManager.Instance.waitBool)
		{
			GameManager.Instance.Wait();
			if(GameManager.Instance.count>=2)
			{
				waitArray[0]=true;
				waitArray[1]=false;
				GameManager.Instance.isWaitCalled=true;
				GameManager.Instance.waitBool =true;
					
				iTween.MoveTo(GameObject.Find("capsicum"),iTween.Hash("x", 0, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", transform.gameObject));	
			}
		}

		// The cutting sound plays on every frame the handle overlaps, but the cut is taken only
		// while isCutterMovingUp is false. Clearing waitBool and count there is what lets stage 1
		// run.
		if(!isCollieded[0])
		{
			if(GameObject.Find("handle").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find("capsicumCollider").GetComponent<Collider>().bounds))
			{
				GameObject.Find("cuttingSound").GetComponent<AudioSource>().Play();

				if(!GameManager.Instance.isCutterMovingUp)				
				{
					GameManager.Instance.isWaitCalled=false;
					GameManager.Instance.waitBool=false;
					GameManager.Instance.count=0;

					isCollieded[0]=true;
					GameManager.Instance.DisableRenderer("capsicum");
					GameManager.Instance.EnableRenderer("capsicum_slice");	
				}
			}
		}

		// Stage 1: count restarts from the cut, so after reaching 1 the slice leaves to x 10, and
		// count and the flags are reset for stage 2.
		if(!waitArray[1]&& !GameManager.Instance.waitBool)
		{
			GameManager.Instance.Wait();
			if(GameManager.Instance.count>=1)
			{
				waitArray[1]=true;
				waitArray[2]=false;
				GameManager.Instance.count=0;
				GameManager.Instance.isWaitCalled = false;
				GameManager.Instance.waitBool=false;

				iTween.MoveTo(GameObject.Find("capsicum_slice"),iTween.Hash("x", 10, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", transform.gameObject));	
			}
		}
		// Stages 2, 4 and 6 repeat stage 0 for the tomato, onion and carrot, and stages 3 and 5
		// repeat stage 1 for their slices.
		if(!waitArray[2] && !GameManager.Instance.waitBool)
		{
			Debug.Log("inside tomato");
			GameManager.Instance.Wait();
			if(GameManager.Instance.count>=2)
			{
					waitArray[2]=true;
					waitArray[3]=false;
					GameManager.Instance.isWaitCalled=true;
					GameManager.Instance.waitBool =true;
					
					iTween.MoveTo(GameObject.Find("tomato"),iTween.Hash("x", 0, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", transform.gameObject));	
				
			}
		}

		// The tomato cut follows the capsicum cut exactly. Because each cut check runs whatever
		// the stage, a cut is taken whenever the handle overlaps that collider.
		if(!isCollieded[1])
		{
			if(GameObject.Find("handle").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find("tomatoCollider").GetComponent<Collider>().bounds))
			{
				GameObject.Find("cuttingSound").GetComponent<AudioSource>().Play();

				if(!GameManager.Instance.isCutterMovingUp)
				{
					GameManager.Instance.isWaitCalled=false;
					GameManager.Instance.waitBool=false;
					GameManager.Instance.count=0;

					isCollieded[1]=true;
					GameManager.Instance.DisableRenderer("tomato");
					GameManager.Instance.EnableRenderer("tomato_slice");	
				}


			}
		}

		if(!waitArray[3] && !GameManager.Instance.waitBool)
		{
			GameManager.Instance.Wait();
			if(GameManager.Instance.count>=1)
			{
				waitArray[3]=true;
				waitArray[4]=false;
				GameManager.Instance.count=0;
				GameManager.Instance.isWaitCalled = false;
				GameManager.Instance.waitBool=false;
				iTween.MoveTo(GameObject.Find("tomato_slice"),iTween.Hash("x", 10, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", transform.gameObject));	
					
			}
		}

		if(!waitArray[4] && !GameManager.Instance.waitBool)
		{
			GameManager.Instance.Wait();
			if(GameManager.Instance.count>=2)
		 {
				waitArray[4]=true;
				waitArray[5]=false;
				GameManager.Instance.isWaitCalled=true;
				GameManager.Instance.waitBool =true;
				
				iTween.MoveTo(GameObject.Find("onion"),iTween.Hash("x", 0, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", transform.gameObject));	
			
			}
		}

		if(!isCollieded[2])
		{
			if(GameObject.Find("handle").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find("onionCollider").GetComponent<Collider>().bounds))
			{
				GameObject.Find("cuttingSound").GetComponent<AudioSource>().Play();
				if(!GameManager.Instance.isCutterMovingUp)				
				{

					GameManager.Instance.isWaitCalled=false;
					GameManager.Instance.waitBool=false;
					GameManager.Instance.count=0;

					isCollieded[2]=true;
					GameManager.Instance.DisableRenderer("onion");
					GameManager.Instance.EnableRenderer("onion_slice");	
				}
			}
		}

		if(!waitArray[5]&&!GameManager.Instance.waitBool)
		{
			GameManager.Instance.Wait();
			if(GameManager.Instance.count>=1)
			 {
					waitArray[5]=true;
					waitArray[6]=false;
					GameManager.Instance.count=0;
					GameManager.Instance.isWaitCalled = false;
					GameManager.Instance.waitBool=false;
					iTween.MoveTo(GameObject.Find("onion_slice"),iTween.Hash("x", 10, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", transform.gameObject));	
					
			 }
		}

		if(!waitArray[6]&& !GameManager.Instance.waitBool)
		{
			GameManager.Instance.Wait();
			if(GameManager.Instance.count>=2)
		 {
				waitArray[6]=true;
				waitArray[7]=false;
				GameManager.Instance.isWaitCalled=true;
				GameManager.Instance.waitBool =true;
				
				iTween.MoveTo(GameObject.Find("carrot"),iTween.Hash("x", 0, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", transform.gameObject));	
			}
		}

		if(!isCollieded[3])
		{
			if(GameObject.Find("handle").GetComponent<Collider>().bounds.Intersects(
				GameObject.Find("carrotCollider").GetComponent<Collider>().bounds))
			{
				GameObject.Find("cuttingSound").GetComponent<AudioSource>().Play();

				if(!GameManager.Instance.isCutterMovingUp)							
				{
					GameManager.Instance.isWaitCalled=false;
					GameManager.Instance.waitBool=false;
					GameManager.Instance.count=0;

					isCollieded[3]=true;
					GameManager.Instance.DisableRenderer("carrot");
					GameManager.Instance.EnableRenderer("carrot_slice");	
				}
			}
		}

		// Stage 7 does not reset count, so it keeps calling Wait. On every frame while count is at
		// least 1 the carrot slice MoveTo is issued again; at count 3 the gate closes and scene 3
		// is loaded.
		if(!waitArray[7]&& !GameManager.Instance.waitBool)
		{
			GameManager.Instance.Wait();
			if(GameManager.Instance.count>=1)
			 {
				iTween.MoveTo(GameObject.Find("carrot_slice"),iTween.Hash("x", 10, "easeType", iTween.EaseType.linear, "time", 1.5f, "oncomplete", string.Empty, "oncompletetarget", transform.gameObject));	
					
			}
			if(GameManager.Instance.count>=3)
		 {
		 	Debug.Log("kdsfksdf");
			waitArray[7]=true;

				GameManager.Instance.isWaitCalled=true;
				GameManager.Instance.waitBool =true;
			Application.LoadLevel(3);
			
			}
		}
	}

	/// <summary>
	/// The back button's message: plays the button sound and returns to scene 1.
	/// </summary>
	void BackButtonPressed()
	{
		GameObject.Find("buttonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel(1);
	}
}
