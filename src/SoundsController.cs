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
		// Takes this object's AudioSources by position, so it needs at least five in this order;
		// fewer throws here.
		ClickM = GetComponents<AudioSource>()[0];
		BarSound = GetComponents<AudioSource>()[1];
		CameraM = GetComponents<AudioSource>()[2];
		DeleteSound = GetComponents<AudioSource>()[3];
		WarningSound = GetComponents<AudioSource>()[4];
	}

	// Other names the shop (InAppController copies) calls the click by.
	public void GHNFMOKABBH () { PlayClick(); }
	public void IMOCKKNLMBD () { PlayClick(); }
	public void PFDAEFKHDME () { PlayClick(); }
	public void KJFMGGEMMGE () { PlayClick(); }
	public void JCGHIBPBPNI () { PlayClick(); }
	public void PlayPopup () { PlayClick(); }
	public void Click () { PlayClick(); }

	// Other names the game scene (GameController copies) calls the sounds by.
	public void PlayAdd () { PlayClick(); }
	public void PlayCategory () { PlayClick(); }
	public void PlayToggle () { PlayClick(); }
	public void PlayClose () { PlayClick(); }
	public void PlayCloseWindow () { PlayClick(); }
	public void PlayFullScreen () { PlayClick(); }
	public void PlayOpenWindow () { PlayClick(); }
	public void PlaySelect () { PlayClick(); }
	public void NKKILPEGDIO () { PlayClick(); }
	public void MBBOIJHCDGO () { PlayClick(); }
	public void PlayPalette () { PlayGame(); }
	public void KCOLINPNAOG () { PlayGame(); }
	public void PlayEffect (int effect) { PlayCamera(); }
	public void BAONIJECKDI () { PlayDelete(); }
	public void EKFGPBJNBJL () { PlayDelete(); }
	public void KNBIHCMDPAI () { PlayDelete(); }
}
