/*
 * Plain singleton, not a component, that carries choices and flags between scenes. It holds the
 * selected flavor, the item sprite names and the menu wait counter. It also offers helpers that
 * find an object by name and switch one of its components. Each helper uses the results of Find
 * and GetComponent directly, so the named object must exist and have that component.
 */
using UnityEngine;

public class GameManager {
	private static GameManager instance;

    /// <summary>
    /// FSCMainScript uses these sprite names as they stand when no other value has been assigned.
    /// </summary>
    public string selectedBowl = "bowl 1";
    public string selectedFork = "largeTransparent";
    public string selectedGlass = "largeTransparent";
    public string selectedAdon = "largeTransparent";

	public int selected = 0;

	public bool isCutterMovingUp;
	public bool isMiniGameFinised;
	public bool isWaitCalled;
	public bool isMainMenu;
	public bool isReturningFromStore;

	public float count;
	public bool waitBool;


	public int selectedFlavor;

	public bool isSpatullaBeingDragged;

	/// <summary>
	/// The private constructor means objects are created only through Instance, on first access.
	/// </summary>
	private GameManager()
	{
		
	}
	
	public static GameManager Instance
	{
		get{
			if (instance == null) {
				
				instance = new GameManager ();
			}
			
			return instance;
		}
	}
	
	public void unlockGirlCharacter() {
		
		PlayerPrefsX.SetBool("BOY_LOCKED", false);
	}
	public void unlockRemoveAds()
    {
        PlayerPrefsX.SetBool("REMOVEADS_LOCKED", false);
    }
    /// <summary>
    /// Adds the frame time to count on each call while isWaitCalled is false. MainMenuScript calls
    /// it every frame after resetting count, so at 60 fps one second of frames adds about 1.0.
    /// </summary>
    public void Wait()
    {
        Debug.Log(count);
        if (!isWaitCalled)
        {
            count += Time.deltaTime;
        }
    }

    /// <summary>
    /// The caller keeps alpha in its own field, passed by ref. Each call writes it as a white tint
    /// and then lowers it by 0.005, stopping once the sprite's alpha is below 0.1. Starting from
    /// 1.0, this takes about 180 calls.
    /// </summary>
    public void Fade(string obj,ref float alpha)
    {
        if (GameObject.Find(obj).GetComponent<tk2dSprite>().color.a >= 0.1f)
        {
            GameObject.Find(obj).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
            alpha -= 0.005f;
        }
    }
    /// <summary>
    /// Mirrors Fade, raising alpha by 0.003 per call until the sprite's alpha passes 0.99. Starting
    /// from 0, this takes about 330 calls.
    /// </summary>
    public void Show(string obj, ref float alpha)
    {
        if (GameObject.Find(obj).GetComponent<tk2dSprite>().color.a <= 0.99f)
        {
            GameObject.Find(obj).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
            alpha += 0.003f;
        }
    }
    public void DisableRenderer(string obj)
    {
        GameObject.Find(obj).GetComponent<Renderer>().enabled=false;
    }

    public void DisableUnityAnimator(string obj)
    {
        GameObject.Find(obj).GetComponent<Animator>().enabled=false;
    }
    public void DisableTk2dAnimator(string obj)
    {
        GameObject.Find(obj).GetComponent<tk2dSpriteAnimator>().enabled = false;
    }

    public void EnableRenderer(string obj)
    {
        GameObject.Find(obj).GetComponent<Renderer>().enabled = true;
    }

    public void EnableUnityAnimator(string obj)
    {
        GameObject.Find(obj).GetComponent<Animator>().enabled = true;
    }
    /// <summary>
    /// Unlike the other Enable helpers, this one plays the animator's default clip instead of
    /// setting enabled.
    /// </summary>
    public void EnableTk2dAnimator(string obj)
    {
        GameObject.Find(obj).GetComponent<tk2dSpriteAnimator>().Play();
    }
    public void DisableButton(string obj)
    {
        GameObject.Find(obj).GetComponent<tk2dButton>().enabled = false;
    }
    public void SetDifferentSprite(string obj,string sprite)
    {
        GameObject.Find(obj).GetComponent<tk2dSprite>().SetSprite(sprite);
    }
    public void AttachItweenPunch(string obj)
    {
        // Punches x and y scale by 0.2 over one second and loops until StopItween is called on the
        // same object.
        iTween.PunchScale(GameObject.Find(obj), iTween.Hash("x", 0.2f, "y", 0.2f, "time", 1, "easetype", iTween.EaseType.easeInBack, "loopType", iTween.LoopType.loop));
    }
    public void StopItween(string obj)
    {
        iTween.Stop(GameObject.Find(obj));
    }
}
