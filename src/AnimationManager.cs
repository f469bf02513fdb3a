using UnityEngine;
using System.Collections;

/// <summary>
/// Tutorial Manager: Used to activate and deactivate Tutorial Sections
/// </summary>
public class AnimationManager : MonoBehaviour
{
    public bool PlayOnEnable = true;

	/// <summary>
	/// Waits half a second.
	/// </summary>
	public IEnumerator Close()
	{
		// Only a delay. The caller must run it with StartCoroutine and act after it completes.
		yield return new WaitForSeconds(0.5f);
	}

	public void CloseMenu()
	{
		SoundManager.buttonAudioSource.Play();
		gameObject.SetActive (false);
	}

	/// <summary>
	/// Close App Function
	/// </summary>
	public void CloseApp()
	{
		SoundManager.buttonAudioSource.Play();
		Application.Quit();
	}

	public void PlayTutorial()
	{
		// Same as Next: closes this panel with a click sound.
		CloseMenu ();
	}

	public void Next()
	{
		CloseMenu ();
	}
}
