// Stand-in for the rewarded video ad service, not rebuilt: no ad is shown here.
using UnityEngine;

public class RewardedVideoScript
{
    public static RewardedVideoScript instance = new();

    public void ShowRewardBasedVideo()
    {
        Debug.Log("No ad video can be loaded here.");
    }
}
