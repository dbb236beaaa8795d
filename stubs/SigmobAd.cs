// A plain stand-in for the Sigmob reward-ad service: it has no ad to show and never rewards.
using System;
using UnityEngine;

public class SigmobAd
{
    public static SigmobAd instance = new SigmobAd();

    public void PlayRewardAd(Action onRewarded, Action onFailed)
    {
        Debug.Log("No reward ad to show");
        onFailed?.Invoke();
    }
}
