// Stand-in for UnityEngine.Social and UnityEngine.SocialPlatforms (the sign-in service is not available here): the local user is signed out (unless a test sets Social.signedIn) and every report is answered false.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string id { get; }
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        int rank { get; }
        string formattedValue { get; }
        string userID { get; }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        class OfflineUser : ILocalUser
        {
            public string id { get { return ""; } }
            public bool authenticated { get { return signedIn; } }
            public void Authenticate(Action<bool> callback) { callback(false); }
        }

        // Signed out unless a test sets it, as the sign-in service would.
        public static bool signedIn;

        public static ILocalUser localUser { get; } = new OfflineUser();

        public static void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
    }
}
