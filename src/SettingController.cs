/*
 * Drives a settings popup. At Start it loads music volume, sound volume and language from the
 * shared Singleton into the sliders and dropdown, and it writes each UI change back through the
 * Singleton's setters. The labels are rewritten whenever the language changes. Closing, by button
 * or Escape, plays a click, saves PlayerPrefs and tweens the window out; a callback then resets
 * the time scale, clears the popup flag and hides the window.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SettingController : MonoBehaviour {

	private						Singleton					singleton;

    public SoundsController SC_Sounds;
    public GameObject GO_Panel, GO_Window;

    private float musicVolume;
    private float soundVolume;

    public Text Txt_Music, Txt_Sound, Txt_Language;
    public Slider S_MusicVolume, S_SoundVolume;

    public Dropdown D_Language;

    private void Start()
    {
        singleton = Singleton.instance;
        InitSettings();
    }

    private void OnEnable()
    {
        GO_Panel.SetActive(true);
    }

    private void OnDisable()
    {
        GO_Panel.SetActive(false);
    }

    private void OnDestroy()
    {
        singleton = null;
        SC_Sounds = null;
        GO_Panel = null;
        GO_Window = null;
        S_MusicVolume = null;
        S_SoundVolume = null;
        Txt_Music = null;
        Txt_Sound = null;
        Txt_Language = null;
    }

    private void Update()
	{
        // Escape closes the settings only while the info popup is not showing, so one key press
        // does not also close settings beneath the info popup.
        if (singleton.GetShowSettingPopup() && !singleton.GetShowInfoPopup() && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClickClose();
        }
    }

    private void InitSettings()
    {
        musicVolume = singleton.GetMusicVolume();
        S_MusicVolume.value = musicVolume;

        soundVolume = singleton.GetSoundVolume();
        S_SoundVolume.value = soundVolume;

        D_Language.value = singleton.GetLanguage();
        UpdateLanguageText();
    }

    private void UpdateLanguageText()
    {
        int language = singleton.GetLanguage();
        // Any language value other than KR or JP falls back to English labels.
        if (language == Language.KR)
        {
            Txt_Music.text = "음악";
            Txt_Sound.text = "효과음";
            Txt_Language.text = "언어";
        }
        else if (language == Language.JP)
        {
            Txt_Music.text = "音楽";
            Txt_Sound.text = "効果音";
            Txt_Language.text = "言語";
        }
        else
        {
            Txt_Music.text = "Music";
            Txt_Sound.text = "Sound";
            Txt_Language.text = "Language";
        }
    }

    public void Slider_MusicVolume()
	{
        musicVolume = S_MusicVolume.value;
        singleton.SetMusicVolume(musicVolume);
    }

    public void Slider_SoundVolume()
	{
        soundVolume = S_SoundVolume.value;
        singleton.SetSoundVolume(soundVolume);
    }

    /// <summary>
    /// The dropdown index is stored as the language, and the labels are refreshed at once.
    /// </summary>
    public void OnChangeLanguage(int language)
    {
        singleton.SetLanguage(language);
        UpdateLanguageText();
    }

    public void OnClickClose()
    {
        SC_Sounds.PlayClick();
        PlayerPrefs.Save();
        // SetUpdate(true) runs both 0.4 s tweens on unscaled time, so they still play while
        // Time.timeScale is 0. Only the fade's completion triggers CallbackShowOff.
        GO_Window.transform.DOScale(new Vector3(0, 0, 0), 0.4f).SetEase(Ease.InBack).SetUpdate(true);
        GO_Window.GetComponent<Image>().DOFade(0, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
    }

    public void CallbackShowOff()
    {
        // Restoring the time scale and clearing the popup flag stops Update from reacting to
        // Escape.
        Time.timeScale = 1.0f;
        singleton.SetShowSettingPopup(false);
        GO_Window.SetActive(false);
    }
}
