/*
 * On first launch only, when isAlreadyEntered is unset and reads false, sets that flag and locks
 * both purchasable items.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (PlayerPrefsX.GetBool("isAlreadyEntered")==false)
		{
			PlayerPrefsX.SetBool ("isAlreadyEntered", true);
			PlayerPrefsX.SetBool("BOY_LOCKED",true);
			PlayerPrefsX.SetBool("REMOVEADS_LOCKED",true);
		}
	}
	
}
