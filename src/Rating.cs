using UnityEngine;

public class Rating : MonoBehaviour
{
	private GameObject rateUsDialog;

	// Use this for initialization
	void Start () {
		rateUsDialog = GameObject.Find ("RatingDialog");
		
		iTween.ScaleTo(GameObject.Find("Rate"),iTween.Hash("x",.98,"loopType",iTween.LoopType.pingPong,"speed",.1f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SendEmail(){

        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(-10, this.gameObject.transform.position.y, 0), "easeType", iTween.EaseType.linear, "time", .5f, "oncompletetarget", this.transform.gameObject));
        string email = "feedback@studio.example";
		string subject = MyEscapeURL ("Feeback: Noodle Make | v1.0 | Android");
		string body = MyEscapeURL("");

        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }

    string MyEscapeURL (string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}

	public void rateUs()
	{
        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(-10, this.gameObject.transform.position.y, 0), "easeType", iTween.EaseType.linear, "time", .5f, "oncompletetarget", this.transform.gameObject));
		PlayerPrefsX.SetBool ("RatingDialogs",true);
		PlayerPrefs.SetString ("RatingDate",System.DateTime.Now.ToString());
        
#if UNITY_ANDROID
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
#endif
    }

	public void destroyDialog()
	{
		Destroy(GameObject.Find ("RatingDialog"));
	}
}
