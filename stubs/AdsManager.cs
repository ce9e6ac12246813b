// Stand-in for the ad service (the AdsManager of the game's ad plug-in): no ad is shown here;
// each call writes one line naming itself.
using System;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    public void hideBanner() { Console.WriteLine("AdsManager.hideBanner"); }

    public void showBanner() { Console.WriteLine("AdsManager.showBanner"); }

    public void hideBannerD() { Console.WriteLine("AdsManager.hideBannerD"); }

    public void showBannerD() { Console.WriteLine("AdsManager.showBannerD"); }

    public void ShowInterstitail() { Console.WriteLine("AdsManager.ShowInterstitail"); }

    public void showUnity() { Console.WriteLine("AdsManager.showUnity"); }

    public void rewardedairplane() { Console.WriteLine("AdsManager.rewardedairplane"); }

    public void Levelquit() { Console.WriteLine("AdsManager.Levelquit"); }

    public void levelfailed() { Console.WriteLine("AdsManager.levelfailed"); }

    public void Levelcomplete() { Console.WriteLine("AdsManager.Levelcomplete"); }
}
