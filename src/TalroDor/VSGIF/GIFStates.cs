namespace TalroDor.VSGIF
{
    /// <summary>What Record.OnSavedGIFEvent reports: saving has started, or the file is written.</summary>
    public enum RecorderState { None, Saving, Done }

    /// <summary>GIFElement's own state.</summary>
    public enum GIFElementState { Recording, Paused, PreProcessing, Saving, Uploading }

    /// <summary>Where a shared GIF goes.</summary>
    public enum ShareNetwork { Native, Apple, Android, EditorMode, Facebook, Twitter, Whatsapp, Instagram, AppStory }
}
