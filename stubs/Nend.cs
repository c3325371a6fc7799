// Stand-in for the Nend ad SDK's Unity plugin (NendUnityPlugin): ad services are not rebuilt, so
// nothing is fetched or shown. The banner acts as one that loaded; the interstitial prints and
// counts what it would show.
using System;
using UnityEngine;

namespace NendUnityPlugin.Common
{
    [Serializable]
    public class NendAccount
    {
        public NendID android = new NendID();
    }

    [Serializable]
    public class NendID
    {
        public string apiKey;
        public int spotID;
    }
}

namespace NendUnityPlugin.AD
{
    public class NendAdErrorEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class NendAdBanner : MonoBehaviour
    {
        public event EventHandler AdLoaded;
        public event EventHandler AdReceived;
        // Failure, clicks and the return from an ad page need a real ad, so these are never raised.
#pragma warning disable CS0067
        public event EventHandler<NendAdErrorEventArgs> AdFailedToReceive;
        public event EventHandler AdClicked;
        public event EventHandler InformationClicked;
        public event EventHandler AdBacked;
#pragma warning restore CS0067

        public bool IsShown { get; private set; }

        private void Start()
        {
            Show();
            AdLoaded?.Invoke(this, EventArgs.Empty);
            AdReceived?.Invoke(this, EventArgs.Empty);
        }

        public void Show()
        {
            IsShown = true;
        }

        public void Hide()
        {
            IsShown = false;
        }
    }

    public class NendAdInterstitial
    {
        public static NendAdInterstitial Instance { get; private set; } = new NendAdInterstitial();

        public string ApiKey { get; private set; }

        public int SpotID { get; private set; }

        public int ShownCount { get; private set; }

        public void Load(string apiKey, int spotID)
        {
            ApiKey = apiKey;
            SpotID = spotID;
        }

        public void Show()
        {
            ShownCount++;
            Debug.Log("nend interstitial shown: spot " + SpotID);
        }
    }
}
