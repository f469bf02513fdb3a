using UnityEngine;

/// <summary>
/// Plays the background music on its own AudioSource
/// </summary>
public class MusicController : MonoBehaviour
{
	public static MusicController Music;

	private void Awake()
	{
		Music = this;
	}

	/// <summary>
	/// Starts the menu's background music
	/// </summary>
	public void BG_menu()
	{
		GetComponent<AudioSource>().Play();
	}
}
