/*
 * Stores bools in PlayerPrefs as the ints 1 and 0.
 */
using UnityEngine;

public class PlayerPrefsX {
	
	#region Bool
	public static void SetBool(string name, bool booleanValue) {
		PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
	}
	
	
	/// <summary>
	/// A missing key reads as 0, so it returns false, and so does any stored value other than 1.
	/// </summary>
	public static bool GetBool(string name) {
		return PlayerPrefs.GetInt(name) == 1 ? true : false;
	}
	
	
	/// <summary>
	/// Returns defaultValue only when the key is absent.
	/// </summary>
	public static bool GetBool(string name, bool defaultValue) {
		if(PlayerPrefs.HasKey(name)) {
			return GetBool(name);
		}
		
		return defaultValue;
	}
	#endregion
	
}
