// The recorder's states. Files from other versions name the result state DICIMFBIEJK or MovieType:
// the same type under those names.
global using DICIMFBIEJK = TalroDor.VSGIF.RecorderState;
global using MovieType = TalroDor.VSGIF.RecorderState;

namespace TalroDor.VSGIF
{
    /// <summary>What Record.OnSavedGIFEvent reports: saving has started, or the file is written.</summary>
    public enum RecorderState { None, Saving, Done }

    /// <summary>GIFElement's own state.</summary>
    public enum JODLHKFMPBB { Recording, Paused, PreProcessing, Saving, Uploading }

    /// <summary>Where a shared GIF goes.</summary>
    public enum JALHMEKHCPM { Native, Apple, Android, EditorMode, Facebook, Twitter, Whatsapp, Instagram, AppStory }
}
