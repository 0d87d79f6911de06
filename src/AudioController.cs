using UnityEngine;

/// <summary>Plays the game's sounds, Resources/Audio/&lt;name&gt;, through one AudioSource.</summary>
public class AudioController : MonoBehaviour
{
	private static AudioController instance;
	public AudioSource audioSource;

	void Awake()
	{
		instance = this;
		if (audioSource == null)
		{
			audioSource = gameObject.AddComponent<AudioSource>();
		}
	}

	/// <summary>The scene's controller; one is made when the scene has none.</summary>
	public static AudioController GetInstance()
	{
		if (instance == null)
		{
			new GameObject("AudioController").AddComponent<AudioController>();
		}
		return instance;
	}

	public void PlaySound(AudioName audioName)
	{
		audioSource.PlayOneShot(Resources.Load("Audio/" + audioName) as AudioClip);
	}
}
