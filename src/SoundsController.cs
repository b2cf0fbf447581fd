/*
 * Plays five sound effects on demand, using AudioSource components that Start picks from this
 * GameObject by position.
 */
using UnityEngine;

public class SoundsController : MonoBehaviour
{
    private AudioSource ClickM, BarSound, CameraM, DeleteSound, WarningSound;
    
	public void PlayClick () 
    {
		ClickM.Play();
	}
	public void PlayGame () 
    {
		BarSound.Play();
	}
	public void PlayCamera () 
    {
		CameraM.Play();
	}
	public void PlayDelete () 
    {
		DeleteSound.Play();
	}
	public void PlayWarning () 
    {
		WarningSound.Play();
	}
	void Start ()
    {
		// Each index maps to one sound, so fewer than five attached sources makes Start throw.
		ClickM = GetComponents<AudioSource>()[0];
		BarSound = GetComponents<AudioSource>()[1];
		CameraM = GetComponents<AudioSource>()[2];
		DeleteSound = GetComponents<AudioSource>()[3];
		WarningSound = GetComponents<AudioSource>()[4];
	}
}
