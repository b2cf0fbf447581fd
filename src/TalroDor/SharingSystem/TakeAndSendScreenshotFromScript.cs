/*
 * Button methods each set the caption fields on VSSHARE.self, ask VSSHARE for a screenshot, and
 * then hand one or two share handlers to VSSHARE, either through its registration calls or by
 * subscribing to OnScreenshotTaken. The private handlers ignore the texture they receive and call
 * DOShareScreenshot with the current customShareText, some as a native share and some as a
 * Facebook share. The only shared state is on VSSHARE.self: the buttons write useCustomShareText
 * and customShareText before DOTakeScreenShot, and the handlers read the caption when they run.
 * Most handlers drop their own OnScreenshotTaken subscription as they run, and the buttons remove
 * before adding so repeated clicks do not stack duplicates.
 */
using UnityEngine;

namespace TalroDor.SharingSystem
{
    public class TakeAndSendScreenshotFromScript : MonoBehaviour
    {

        /// <summary>
        /// Every handler ignores the texture it receives and reads customShareText when it runs, so
        /// the caption it sends is whatever the most recent button set. It detaches itself when it runs,
        /// so it sends only the capture its button asked for.
        /// </summary>
        void ShareScreenshotNative(Texture2D screenshot)
        {
            // Removing itself during its own call is allowed in C#. A raise works on a snapshot of
            // the invocation list, so the current raise still finishes and only later raises skip
            // this handler.
            VSSHARE.OnScreenshotTaken -= ShareScreenshotNative;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);
        }

        /// <summary>
        /// DOShowITSELFAndShareImage and DOShowFaceBookShareImages hand this handler over. The
        /// removal is a no-op when the handler was never subscribed to the event.
        /// </summary>
        void ShareCapturedImageNative(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= ShareCapturedImageNative;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);
        }

        /// <summary>
        /// Unlike most handlers here, this one does not unsubscribe itself. Once attached to
        /// OnScreenshotTaken, it would share again on every later raise of the event.
        /// </summary>
        void SendScreenshotOnItself(Texture2D screenshot)
        {
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);

        }

        public void DOShowITSELFAndShareImage()
        {

            // The handlers pass customShareText to DOShareScreenshot whether this flag is true or
            // false. What the flag changes is decided inside VSSHARE.
            VSSHARE.self.useCustomShareText = false;
            
            VSSHARE.self.customShareText = "The captured image is saved in the following folder.\n\nPastelGirl/Pictures/";
            
            VSSHARE.DOTakeScreenShot();
            
            // This only removes SendScreenshotOnItself and never adds it back. The one handler
            // this method hands over is the one given to RegisterPendingScreenshotCallback.
            VSSHARE.OnScreenshotTaken -= SendScreenshotOnItself;
            
            VSSHARE.RegisterPendingScreenshotCallback(ShareCapturedImageNative);

        }

        void SendQuitScreenshot(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= SendQuitScreenshot;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);

        }

        void ShareFolderScreenshot(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= ShareFolderScreenshot;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);
        }

        public void DOShowStoreSearchAndShareImage()
        {
            VSSHARE.self.useCustomShareText = true;

            VSSHARE.self.customShareText = "onestore://common/search/syveria";

            VSSHARE.DOTakeScreenShot();
            
            // One capture request hands over two handlers: SendScreenshotNative by registration
            // and ShareScreenshotNative on the event. Each one that runs makes its own
            // DOShareScreenshot call with the same caption.
            VSSHARE.RegisterScreenshotCallback(SendScreenshotNative);
            
            VSSHARE.OnScreenshotTaken -= ShareScreenshotNative;
            VSSHARE.OnScreenshotTaken += ShareScreenshotNative;

        }

	    public void DOShowQUITAndShareImage()
        {
            VSSHARE.self.useCustomShareText = false;

            VSSHARE.self.customShareText = "저장되지 않은 데이터는 모두 삭제됩니다.\n게임을 종료하겠습니까?";

            VSSHARE.DOTakeScreenShot();
            
            // SendQuitScreenshot is handed over by registration and SendScreenshotAfterQuit by the
            // event. Both share natively.
            VSSHARE.RegisterScreenshotCallback(SendQuitScreenshot);

            VSSHARE.OnScreenshotTaken -= SendScreenshotAfterQuit;
            VSSHARE.OnScreenshotTaken += SendScreenshotAfterQuit;

        }

        void SendTwitterScreenshot(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= SendTwitterScreenshot;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);

        }

        void PostScreenshotToFacebook(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= PostScreenshotToFacebook;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Facebook);
        }

        /// <summary>
        /// Nothing in this class hands this handler over, and it does not remove itself from
        /// OnScreenshotTaken.
        /// </summary>
        void ShareCustomerCapturedImage(Texture2D screenshot)
        {
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);

        }

        void SendScreenshotAfterQuit(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= SendScreenshotAfterQuit;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);

        }

        public void DOShowFaceBookShareImages()
        {

            VSSHARE.self.useCustomShareText = false;
            VSSHARE.self.customShareText = "ImagesAni/E/";

            VSSHARE.DOTakeScreenShot();
            
            // Despite the method's name, both handlers handed over here share with
            // ShareType.Native.
            VSSHARE.RegisterScreenshotCallback(ShareCapturedImageNative);
            
            VSSHARE.OnScreenshotTaken -= ShareFolderScreenshot;
            VSSHARE.OnScreenshotTaken += ShareFolderScreenshot;

        }

        void SendScreenshotNative(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= SendScreenshotNative;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);
        }

	    public void DOShowPopUpAndShareImage()
        {
            VSSHARE.self.useCustomShareText = false;

            VSSHARE.self.customShareText = "[ Place multiple items ]";

            VSSHARE.DOTakeScreenShot();

            // Here a Facebook handler is registered and a native handler is subscribed, so a
            // single capture can lead to one share of each type.
            VSSHARE.RegisterScreenshotCallback(ShareCapturedImageToFacebook);
            
            VSSHARE.OnScreenshotTaken -= SendScreenshotNative;
            VSSHARE.OnScreenshotTaken += SendScreenshotNative;

        }


        void SendAdScreenshot(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= SendAdScreenshot;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);
        }

        public void DOShowAMBIGUOUSShareImage()
        {

            VSSHARE.self.useCustomShareText = false;

            VSSHARE.self.customShareText = "Language";

            VSSHARE.DOTakeScreenShot();

            VSSHARE.RegisterScreenshotCallback(ShareLanguageCapturedImage);
            
            // Two different handlers are registered here, one through each registration call; only
            // RegisterScreenshotCallback puts its handler on OnScreenshotTaken.
            VSSHARE.RegisterPendingScreenshotCallback(PostScreenshotToFacebook);

        }

        void ShareLanguageCapturedImage(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= ShareLanguageCapturedImage;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Native);

        }

        public void DOShowCUSTOMERShareImage()
        {
            // First, make sure the custom text is true.

            VSSHARE.self.useCustomShareText = true;

            // Sets up the custom text you want to display.

            VSSHARE.self.customShareText = "Save / Load";

            // Request a screen shot.

            VSSHARE.DOTakeScreenShot();

            // Removing first keeps at most one SendScreenshotNative subscription however often this is called.
            VSSHARE.OnScreenshotTaken -= SendScreenshotNative;
            
            VSSHARE.OnScreenshotTaken += SendScreenshotNative;

        }

        public void DOShowKoreanShareImage()
        {
            VSSHARE.self.useCustomShareText = true;

            VSSHARE.self.customShareText = "桜";

            VSSHARE.DOTakeScreenShot();

            // Both handlers handed over for this capture share with ShareType.Facebook.
            VSSHARE.RegisterScreenshotCallback(PostScreenshotToFacebook);
            
            VSSHARE.OnScreenshotTaken -= PostKoreanScreenshotToFacebook;
            VSSHARE.OnScreenshotTaken += PostKoreanScreenshotToFacebook;

        }

        public void DOShowADMOBShareImage()
        {

            VSSHARE.self.useCustomShareText = false;

            VSSHARE.self.customShareText = "ca-app-pub-XXXXXXXXXXXXXXXX~XXXXXXXXXX";

            VSSHARE.DOTakeScreenShot();
            
            // This reverses the pairing in DOShowPopUpAndShareImage: the registered handler shares
            // natively and the subscribed one shares to Facebook.
            VSSHARE.RegisterScreenshotCallback(SendAdScreenshot);
            
            VSSHARE.OnScreenshotTaken -= ShareCapturedImageToFacebook;
            VSSHARE.OnScreenshotTaken += ShareCapturedImageToFacebook;

        }

        public void OnClicked()
        {

            VSSHARE.self.useCustomShareText = true;

            VSSHARE.self.customShareText = "YOUR TEXT HERE";

            VSSHARE.DOTakeScreenShot();

            // This method makes no registration call, so ShareScreenshotNative on the event is its
            // only handler. Removing first keeps a single subscription across clicks.
            VSSHARE.OnScreenshotTaken -= ShareScreenshotNative;

            VSSHARE.OnScreenshotTaken += ShareScreenshotNative;

        }

        public void UWPShowTwitterShareImage()
        {

            VSSHARE.self.useCustomShareText = true;

            VSSHARE.self.customShareText = "NEIMBHEIBDI";

            VSSHARE.DOTakeScreenShot();

            // Despite its name, SendTwitterScreenshot shares with ShareType.Native.
            VSSHARE.OnScreenshotTaken -= SendTwitterScreenshot;

            VSSHARE.OnScreenshotTaken += SendTwitterScreenshot;

        }

        public void DOShowBlackAndWhiteShareImage()
        {

            VSSHARE.self.useCustomShareText = false;

            VSSHARE.self.customShareText = "Black and White";

            // Request a screen shot.

            VSSHARE.DOTakeScreenShot();

            // PostScreenshotToFacebook is registered and ShareScreenshotNative is subscribed, so
            // one capture can trigger both a Facebook share and a native share.
            VSSHARE.RegisterScreenshotCallback(PostScreenshotToFacebook);
            
            VSSHARE.OnScreenshotTaken -= ShareScreenshotNative;
            VSSHARE.OnScreenshotTaken += ShareScreenshotNative;

        }

        void PostKoreanScreenshotToFacebook(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= PostKoreanScreenshotToFacebook;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Facebook);

        }

        public void DOShow0310ShareImage()
        {

            VSSHARE.self.useCustomShareText = false;

            VSSHARE.self.customShareText = "3 / 10";

            VSSHARE.DOTakeScreenShot();

            // The registered handler shares to Facebook, and the subscribed
            // ShareLanguageCapturedImage shares natively.
            VSSHARE.RegisterScreenshotCallback(ShareCapturedImageToFacebook);
            
            VSSHARE.OnScreenshotTaken -= ShareLanguageCapturedImage;
            VSSHARE.OnScreenshotTaken += ShareLanguageCapturedImage;

        }

        /// <summary>
        /// DOShowPopUpAndShareImage, DOShowADMOBShareImage and DOShow0310ShareImage hand this
        /// handler over. Like the other self-removing handlers, it reads the caption only when it
        /// runs.
        /// </summary>
        void ShareCapturedImageToFacebook(Texture2D screenshot)
        {
            VSSHARE.OnScreenshotTaken -= ShareCapturedImageToFacebook;
            VSSHARE.DOShareScreenshot(VSSHARE.self.customShareText, ShareType.Facebook);

        }


    }
}
