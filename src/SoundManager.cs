using UnityEngine;

/// <summary>
/// Holds the click sound that every menu button plays
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static AudioSource buttonAudioSource;

	private void Awake()
	{
		buttonAudioSource = GetComponent<AudioSource>();
	}
}
