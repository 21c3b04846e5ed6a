using UnityEngine;

public class splashScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
			// Jumps straight to build index 1 on the first frame.
			Application.LoadLevel(1);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
