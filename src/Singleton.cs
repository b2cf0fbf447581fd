/*
 * Keeps one persistent object that loads player settings from ObscuredPrefs, applies frame rate,
 * display ratio, language and audio volumes, plays music for each scene and manages a top banner
 * ad. Awake keeps only the first instance and runs fInit before any Start, so settings and the
 * music source are ready early. Start then reads the loaded NoAds flag to decide whether to build
 * the banner. Setters change the in-memory value and write the pref; some save at once, while the
 * rest rely on the save done when the app pauses.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;

public class Singleton : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake to run; other scripts reach the settings and music through it.
    /// </summary>
    public static Singleton instance;

    BannerView bannerView;
    AdRequest request;

    /// <summary>
    /// Stays 0 unless fInit matches one of its two rounded aspect ratios.
    /// </summary>
    int m_DisplayRate;

    ObscuredFloat m_MusicVolume;
    ObscuredFloat m_SoundVolume;

    AudioSource m_AudioSource;

    ObscuredInt m_Language;
    ObscuredInt m_CurrentData;

    ObscuredBool m_NoAds = false;
    ObscuredBool m_Tutorial = true;
    ObscuredBool m_Notice = true;
    ObscuredBool m_ShowInAppPopup;
    ObscuredBool m_ShowInAppBuyPopup;
    ObscuredBool m_ShowSettingPopup;
    ObscuredBool m_ShowInfoPopup;
    ObscuredBool m_ShowTutorialPopup;
    ObscuredBool m_ShowReviewPopup;
    ObscuredBool m_ShowNoticePopup;

    string bannerID1 = string.Empty;
    string bannerID2 = string.Empty;

    ObscuredInt market = 0;

    #region Singleton

    private Singleton()
    {

    }

    #endregion

    void Awake()
    {
        // ReferenceEquals skips Unity's overloaded null check, so a destroyed but still assigned
        // instance counts as present.
        if (object.ReferenceEquals(instance, null))
        {
            instance = this;
        }
        else if (!object.ReferenceEquals(instance, this))
        {
            Destroy(gameObject);

            // Returning keeps the duplicate from being marked persistent and from running fInit on
            // its own audio source.
            return;
        }

        DontDestroyOnLoad(gameObject);

        // Runs here rather than in Start, so the music source is set before any other script's
        // Start (IntroController.Start calls PlayMusic).
        fInit();
    }

    void OnApplicationPause(bool pause)
    {
        switch (pause)
        {
            case true:
                // This is the only save for Language, MusicVolume, SoundVolume and Notice, whose
                // setters write the pref without saving.
                ObscuredPrefs.Save();
                break;

            case false:
                break;
        }
    }

    void Start()
    {
        // fInit has run in Awake: it loads NoAds and sets market, and both are read by the check
        // below.
        if (!m_NoAds && market < 3)
        {
            if (market == (int)AndroidMarket.SAMSUNG_MARKET)
            {
                bannerID1 = "ADMOB_APP_ID_ALT";
                bannerID2 = "ADMOB_BANNER_ID_ALT";
            }
            else
            {
                bannerID1 = "ADMOB_APP_ID";
                bannerID2 = "ADMOB_BANNER_ID";
            }

            MobileAds.Initialize(bannerID1);

            bannerView = new BannerView(bannerID2, AdSize.Banner, AdPosition.Top);
            request = new AdRequest.Builder().Build();
            bannerView.LoadAd(request);
            // The banner loads now but stays hidden until ShowBannerAD is called.
            HideBannerAD();
        }
    }

    public void fInit()
    {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;

        market = (int)AndroidMarket.GOOGLE_MARKET;

        // Width over height is rounded up to two decimals, using invariant culture so the decimal
        // point is always a dot; 1200x1920 gives 0.625, then 62.5 rounds up to 63, giving "0.63".
        float aspect = ( float )Screen.width / ( float )Screen.height;
        string aspectText = ( Mathf.Ceil( aspect * 100f ) / 100f ).ToString( System.Globalization.CultureInfo.InvariantCulture );

        // 0.63 sets 1 and 0.67 (for example 1280x1920, about 0.6667) sets 2; 1080x1920 gives 0.57
        // and leaves the earlier value.
        if ( aspectText.Equals( "0.63" ) )
        {
            m_DisplayRate = 1;
        }
        else if ( aspectText.Equals( "0.67" ) )
        {
            m_DisplayRate = 2;
        }

        m_MusicVolume = ObscuredPrefs.GetFloat( "MusicVolume", 1.0f );
        m_SoundVolume = ObscuredPrefs.GetFloat( "SoundVolume", 1.0f );

        string language = Convert.ToString( Application.systemLanguage );

        // A stored Language pref always wins, and the system language only picks the default used
        // when none is stored.
        switch ( language )
        {
            case "Korean":
                m_Language = ObscuredPrefs.GetInt( "Language", Language.KR );
                break;

            case "Japanese":
                m_Language = ObscuredPrefs.GetInt( "Language", Language.JP );
                break;

            default:
                m_Language = ObscuredPrefs.GetInt( "Language", Language.US );
                break;
        }

        m_CurrentData = ObscuredPrefs.GetInt( "CurrentData", 0 );
        // Start reads this value to skip creating the banner.
        m_NoAds = ( ObscuredBool )ObscuredPrefs.GetBool( "NoAds", false );
        m_Tutorial = ObscuredPrefs.GetBool( "Tutorial", true );
        m_Notice = ObscuredPrefs.GetBool( "Notice", true );

        // Popup flags are never stored as prefs, so each launch starts with them all false.
        m_ShowInAppPopup = false;
        m_ShowInAppBuyPopup = false;
        m_ShowSettingPopup = false;
        m_ShowInfoPopup = false;
        m_ShowTutorialPopup = false;
        m_ShowReviewPopup = false;
        m_ShowNoticePopup = false;

        // The first AudioSource on this object plays the music; with none attached, indexing the
        // empty array throws.
        m_AudioSource = GetComponents<AudioSource>()[ 0 ];
        // Ignoring listener volume lets music use its own volume, while AudioListener.volume
        // carries the sound volume for every other source.
        m_AudioSource.ignoreListenerVolume = true;

        AudioListener.volume = m_SoundVolume;

        if ( m_AudioSource.ignoreListenerVolume )
        {
            m_AudioSource.volume = m_MusicVolume;
        }
    }

    /// <summary>
    /// get market( market type setting(Google(0) or One Store(1) or Samsung Galaxy Store(2)) )
    /// </summary>
    public ObscuredInt GetMarket()
    {
        return market;
    }

    public int GetDisplayRate()
    {
        return m_DisplayRate;
    }

    public ObscuredInt GetLanguage()
    {
        return m_Language;
    }

    public void SetLanguage( ObscuredInt Value )
    {
        m_Language = Value;
        // The pref is written here but only saved to disk in OnApplicationPause.
        ObscuredPrefs.SetInt( "Language", m_Language );
    }

    public ObscuredFloat GetMusicVolume()
    {
        return m_MusicVolume;
    }

    public void SetMusicVolume( ObscuredFloat Value )
    {
        m_MusicVolume = Value;

        // The music source was set to ignore listener volume in fInit, so its own volume is what
        // controls music loudness.
        if ( m_AudioSource.ignoreListenerVolume )
        {
            m_AudioSource.volume = m_MusicVolume;
        }

        ObscuredPrefs.SetFloat( "MusicVolume", m_MusicVolume );
    }

    public ObscuredFloat GetSoundVolume()
    {
        return m_SoundVolume;
    }

    public void SetSoundVolume( ObscuredFloat Value )
    {
        m_SoundVolume = Value;

        // This scales every AudioSource except the music source, because the music source ignores
        // listener volume.
        AudioListener.volume = m_SoundVolume;

        ObscuredPrefs.SetFloat( "SoundVolume", m_SoundVolume );
    }

    public ObscuredInt GetCurrentData()
    {
        return m_CurrentData;
    }

    public void SetCurrentData( ObscuredInt Value )
    {
        m_CurrentData = Value;

        // Saving at once here, unlike the volume setters, keeps the value even if the app is
        // killed without pausing.
        ObscuredPrefs.SetInt( "CurrentData", m_CurrentData );
        ObscuredPrefs.Save();
    }

    public ObscuredBool GetNoAds()
    {
        return m_NoAds;
    }

    public void SetNoAds( ObscuredBool Value )
    {
        // Start checks the flag only once, so a banner that already exists stays until
        // HideBannerAD is called.
        m_NoAds = Value;

        ObscuredPrefs.SetBool( "NoAds", m_NoAds );
        ObscuredPrefs.Save();
    }

    public ObscuredBool GetTutorial()
    {
        return m_Tutorial;
    }

    public void SetTutorial( ObscuredBool Value )
    {
        m_Tutorial = Value;

        ObscuredPrefs.SetBool( "Tutorial", m_Tutorial );
        ObscuredPrefs.Save();
    }

    public ObscuredBool GetNotice()
    {
        return m_Notice;
    }

    public void SetNotice( ObscuredBool Value )
    {
        m_Notice = Value;
        ObscuredPrefs.SetBool( "Notice", m_Notice );
    }

    public ObscuredBool GetShowInAppPopup()
    {
        return m_ShowInAppPopup;
    }

    public void SetShowInAppPopup( ObscuredBool Value )
    {
        m_ShowInAppPopup = Value;
    }

    public ObscuredBool GetShowInAppBuyPopup()
    {
        return m_ShowInAppBuyPopup;
    }

    public void SetShowInAppBuyPopup( ObscuredBool Value )
    {
        m_ShowInAppBuyPopup = Value;
    }

    public ObscuredBool GetShowSettingPopup()
    {
        return m_ShowSettingPopup;
    }

    public void SetShowSettingPopup( ObscuredBool Value )
    {
        m_ShowSettingPopup = Value;
    }

    public ObscuredBool GetShowInfoPopup()
    {
        return m_ShowInfoPopup;
    }

    public void SetShowInfoPopup( ObscuredBool Value )
    {
        m_ShowInfoPopup = Value;
    }

    public ObscuredBool GetShowTutorialPopup()
    {
        return m_ShowTutorialPopup;
    }

    public void SetShowTutorialPopup( ObscuredBool Value )
    {
        m_ShowTutorialPopup = Value;
    }

    public ObscuredBool GetShowReviewPopup()
    {
        return m_ShowReviewPopup;
    }

    public void SetShowReviewPopup( ObscuredBool Value )
    {
        m_ShowReviewPopup = Value;
    }

    public ObscuredBool GetShowNoticePopup()
    {
        return m_ShowNoticePopup;
    }

    public void SetShowNoticePopup( ObscuredBool Value )
    {
        m_ShowNoticePopup = Value;
    }

    public bool IsPlayMusic()
    {
        return m_AudioSource.isPlaying;
    }

    public void PlayMusic()
    {
        // In scenes not listed here the current clip is kept. A missing resource path gives a null
        // clip.
        switch ( SceneManager.GetActiveScene().name )
        {
            case "01.Intro":
                m_AudioSource.clip = Resources.Load< AudioClip >( "Music/Main" );
                break;

            case "02.Main":
                m_AudioSource.clip = Resources.Load< AudioClip >( "Music/Main" );
                break;

            case "04.Game":
                m_AudioSource.clip = Resources.Load< AudioClip >( "Music/Game" );
                break;
        }

        // Calling Play on a source that is already playing restarts the clip from the beginning.
        m_AudioSource.Play();
    }

    public void StopMusic()
    {
        m_AudioSource.Stop();
    }

    public void ShowBannerAD()
    {
        // bannerView is null when NoAds was set at launch or when Start has not run yet, so both
        // calls do nothing then.
        if ( bannerView != null )
        {
            bannerView.Show();
        }
    }

    public void HideBannerAD()
    {
        if ( bannerView != null )
        {
            bannerView.Hide();
        }
    }

    // Other names the shop (InAppController copies) calls these by.
    public ObscuredInt CMJCGPPJDHN() { return GetMarket(); }
    public ObscuredInt DGBNEAIEOBF() { return GetMarket(); }
    public ObscuredInt GetLaunchState() { return GetMarket(); }
    public ObscuredInt GetPlatform() { return GetMarket(); }
    public ObscuredBool IsNoAdsPurchased() { return GetNoAds(); }
    public ObscuredBool DayRecorder() { return GetNoAds(); }
    public ObscuredBool FKDCAGLDEMO() { return GetNoAds(); }
    public ObscuredBool IIOBKDJHDJI() { return GetNoAds(); }
    public void SetNoAdsPurchased( ObscuredBool Value ) { SetNoAds( Value ); }
    public void SetDayRecorder( ObscuredBool Value ) { SetNoAds( Value ); }

    // Other names the game scene (GameController copies) calls these by.
    public ObscuredInt GetInAppCount() { return GetMarket(); }
    public ObscuredInt GetRetentionCount() { return GetMarket(); }
    public ObscuredBool IsPremium() { return GetNoAds(); }
}
