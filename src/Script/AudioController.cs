/*
 * Keeps the audio sources of a persistent object in a static array, so any script can play, pause
 * or stop a clip by index.
 */
using UnityEngine;

public class AudioController : MonoBehaviour
{

	static AudioSource[] audi = null;

	public static bool mute;

	// Use this for initialization
	void Start ()
	{
	
		DontDestroyOnLoad (this.gameObject);
		// Play, Pause and Stop index this array, so they throw if Start has not yet run or if the
		// index exceeds the object's sources.
		audi = this.GetComponents<AudioSource> ();
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public static void Play (int index)
	{
		if (mute)
						return;

		// Skipping a source that is already playing stops repeated calls from restarting it; mute
		// affects only Play.
		if (!audi [index].isPlaying) {
			audi [index].Play ();	
		}
	
	}

	public static void Pause (int index)
	{
	
		if (audi [index].isPlaying) {
			audi [index].Pause ();	
		}
	}
	
	public static void Stop (int index)
	{
	
		if (audi [index].isPlaying) {
			audi [index].Stop ();	
		}
	}
}
