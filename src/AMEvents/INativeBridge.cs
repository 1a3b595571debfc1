/*
 * Internal contract for a platform bridge. It covers debug mode and user info, scene and app
 * lifecycle analytics events, and ad listeners. It also covers interstitials, rewarded video,
 * banner dimensions and automatic in-app offers. Callers depend only on these members, so any
 * implementation must supply all of them.
 */
using UnityEngine;
using AMEvents;
using Debug = UnityEngine.Debug;

namespace AMEvents
{
    internal interface INativeBridge
    {
        //------------Debug------------
        bool DebugMode { get;set;}
        void SetUserInfo(string userInfo);
        //------------Analytics------------
        void NewSceneEvent();
        void PauseSceneEvent();
        void ResumeSceneEvent();
        void ApplicationInactiveEvent();
        void OrientationChangeEvent();
        //------------Advertising------------
     
        void AddAdListener(string gameObjectName, string bannerType);
        void RemoveAdListener(string gameObjectName, string bannerType);
        void EnableCross(string gameObjectName);
        
        void CrossClickedHandler();
        
        bool IsAdDisabled();
        void DisableAd(string gameObjectName);
        void AdDisabledMessageHandler(string message);

        
        bool SetInterstitialListener(string gameObjectName);
        void RemoveInterstitialListener();
        bool IsInterstitialLoaded();
        bool IsVideoLoaded();
        
        void ShowInterstitial();
        void ShowMandatoryInterstitial();
        void ShowInterstitialOnExit();
        void ShowRewardedVideo();

        bool IsRewardedVideoReady();
        
        int GetBannerWidth();
        int GetBannerHeight();

        void ShowAutoInApp();
    }
}
