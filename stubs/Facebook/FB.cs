// Stand-in for the Facebook SDK for Unity (Facebook.Unity), with no network: it initialises and logs
// in at once, prints what would be shared or sent, and calls back with a result that is neither
// cancelled nor failed (there is no server to post to, so no post id comes back).
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult
    {
    }

    public interface IShareResult : IResult
    {
        string PostId { get; }
    }

    public interface IAppInviteResult : IResult
    {
    }

    class Sonuc : ILoginResult, IShareResult, IAppInviteResult
    {
        public string Error => null;
        public bool Cancelled => false;
        public string RawResult => "";
        public string PostId => null;
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
        {
            IsInitialized = true;
            Console.WriteLine("[Facebook] SDK initialised");
            onInitComplete?.Invoke();
        }

        public static void ActivateApp() => Console.WriteLine("[Facebook] app activated");

        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            IsLoggedIn = true;
            Console.WriteLine("[Facebook] logged in with " + string.Join(", ", permissions ?? new string[0]));
            callback?.Invoke(new Sonuc());
        }

        public static void ShareLink(Uri contentURL, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
        {
            Console.WriteLine("[Facebook] shared " + contentURL + " \"" + contentTitle + "\" \"" + contentDescription + "\" " + photoURL);
            callback?.Invoke(new Sonuc());
        }

        public static class Mobile
        {
            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
            {
                Console.WriteLine("[Facebook] app invite sent for " + appLinkUrl);
                callback?.Invoke(new Sonuc());
            }
        }
    }
}
