/*
 * Shows or hides an Adivery banner according to HaveBaner. Start configures the SDK, creates the
 * banner for banerid and requests it. Every completed load raises OnBannerAdLoaded, which shows
 * the banner when HaveBaner is false and hides it otherwise.
 */
using UnityEngine;
using AdiveryUnity;
using UnityEngine.SceneManagement;

public class baner : MonoBehaviour
{
    private BannerAd bannerAd;
    AdiveryListener listener;
    public bool HaveBaner;
    public string banerid= "YOUR_BANNER_PLACEMENT_ID";
    
    public void Start()
    {
        {
            Adivery.Configure("YOUR_ADIVERY_APP_ID");
            bannerAd = new BannerAd(banerid, 0, 1);
            bannerAd.OnAdLoaded += OnBannerAdLoaded;
            bannerAd.LoadAd();
            print("Ad");
        }
    }
    public void Hidebaner()
    {
        bannerAd.LoadAd();
       
    }
    public void OnBannerAdLoaded(object caller, System.EventArgs args)
    {
        
            if (HaveBaner == false)
            {
                bannerAd.Show();
            }
            else
            {
                bannerAd.Hide();
            }
    }
    /// <summary>
    /// Requests the banner again every frame, so a change to HaveBaner takes effect at the next
    /// completed load.
    /// </summary>
    private void Update()
    {
        Hidebaner();
    }
}
