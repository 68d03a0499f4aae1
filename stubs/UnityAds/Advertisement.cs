// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network is reachable, so no ad is ever ready.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // The placement meant when none is named.
        const string DefaultPlacement = "video";
        static readonly Dictionary<string, ShowResult> ready = new Dictionary<string, ShowResult>();

        public static bool IsReady(string placementId = null)
        {
            return ready.ContainsKey(placementId ?? DefaultPlacement);
        }

        // Reports Failed unless a test made the placement ready; a ready placement is used up.
        public static void Show(string placementId = null, ShowOptions showOptions = null)
        {
            string id = placementId ?? DefaultPlacement;
            ShowResult result;
            if (ready.TryGetValue(id, out result))
                ready.Remove(id);
            else
                result = ShowResult.Failed;
            if (showOptions != null && showOptions.resultCallback != null)
                showOptions.resultCallback(result);
        }

        // Test-only: the placement is ready once, and its Show reports this result.
        public static void MakeReadyForTest(string placementId, ShowResult result)
        {
            ready[placementId ?? DefaultPlacement] = result;
        }
    }
}
