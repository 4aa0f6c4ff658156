/*
 * Plays the game's music and sound effects, each from its own AudioSource set on this object.
 * Awake keeps the first SoundManager as Instance and marks it to survive scene loads, and a later
 * copy found while Instance is still alive destroys its own object, so callers reach the sounds
 * through Instance. Each public method starts or stops one source, and starting goes through Play,
 * which also logs the source's name.
 */
using UnityEngine;

/// <summary>
/// The game's music and sounds, one AudioSource each; a single instance is kept across scenes.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;

	public AudioSource backgroundMenuMusic;
	public AudioSource backgroundMusic;
	public AudioSource finishMenuMusic;
	public AudioSource soundPeopleInFinishMenu;
	public AudioSource soundClick;
	public AudioSource soundCorrect;
	public AudioSource soundWrong;
	public AudioSource soundWinStar;
	public AudioSource soundHintInactivity;
	public AudioSource soundLevelUnlock;
	public AudioSource clock;
	public AudioSource clockEnd;
	public AudioSource soundClickOnClockInMenu;

	void Awake()
	{
		if (Instance != null && Instance != this)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	void Play(AudioSource source)
	{
		source.Play();
		Debug.Log("Sound: " + source.name);
	}

	/// <summary>
	/// The two background tracks start only when not already playing, so repeating the call does
	/// not restart them; the other sounds restart from the beginning on every call.
	/// </summary>
	public void BackgroundMenuMusicPlay() { if (!backgroundMenuMusic.isPlaying) Play(backgroundMenuMusic); }
	public void BackgroundMenuMusicStop() { backgroundMenuMusic.Stop(); }
	public void BackgroundMusicPlay() { if (!backgroundMusic.isPlaying) Play(backgroundMusic); }
	public void BackgroundMusicStop() { backgroundMusic.Stop(); }
	public void FinishMenuMusicPlay() { Play(finishMenuMusic); Play(soundPeopleInFinishMenu); }
	public void SoundClickPlay() { Play(soundClick); }
	public void SoundCorrectPlay() { Play(soundCorrect); }
	public void SoundWrongPlay() { Play(soundWrong); }
	public void SoundWinStarPlay() { Play(soundWinStar); }
	public void SoundHintInactivity() { Play(soundHintInactivity); }
	public void SoundLevelUnlock() { Play(soundLevelUnlock); }
	public void ClockPlay() { Play(clock); }
	public void ClockPlayStop() { clock.Stop(); }
	public void ClockEndPlay() { Play(clockEnd); }
	public void SoundClickOnClockInMenu() { Play(soundClickOnClockInMenu); }
}
