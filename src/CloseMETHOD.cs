/*
 * Closes overlays shown over the rectangle ad: each handler hides that ad if it still exists and,
 * except CloseApp, brings back the bottom banner.
 */
using UnityEngine;

/// <summary>
/// Close exit app ad
/// </summary>
public class CloseMETHOD : MonoBehaviour
{
	public void CloseMenu()
	{
		SoundManager.buttonAudioSource.Play();
		gameObject.SetActive (false);

		// DestroyRECT sets BannerRECT to null, so this check guards Hide; AdBANNER.Show below has
		// no such check.
		if (AdRECT.BannerRECT != null)
		{
			AdRECT.Hide ();
		}

		AdBANNER.Show ();
	}

	public void Continue_HideAdRECT()
	{
		SoundManager.buttonAudioSource.Play();

		if (AdRECT.BannerRECT != null)
		{
			AdRECT.Hide ();
		}

		GameObject.Find("Canvas").transform.Find ("Hide_AdRECT").gameObject.SetActive (false); // De-activate this panel

		AdBANNER.Show ();
	}

	/// <summary>
	/// Close App Function
	/// </summary>
	public void CloseApp()
	{
		SoundManager.buttonAudioSource.Play();
		Application.Quit ();

		if (AdRECT.BannerRECT != null)
		{
			AdRECT.DestroyRECT ();
		}
	}
}
