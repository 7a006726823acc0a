/*
 * Prepares an Adivery interstitial on Awake and shows it on request. Awake configures the SDK,
 * asks it to prepare the AdvideoID placement and registers a listener that logs errors.
 * showVideoAd shows the ad only if it has finished loading and otherwise does nothing.
 */
using UnityEngine;
using AdiveryUnity;
using UnityEngine.SceneManagement;

public class music : MonoBehaviour
{
    public string AdvideoID = "YOUR_INTERSTITIAL_PLACEMENT_ID";
    AdiveryListener listener;
    public GameObject AdObj;
    

    void Awake()
    {
        Adivery.Configure("YOUR_ADIVERY_APP_ID");
        Request();
      

        listener = new AdiveryListener();
        listener.OnError += OnError;
       listener.OnInterstitialAdLoaded += OnInterstitialAdLoaded;
        Adivery.AddListener(listener);
    }
    public void Request()
    {
        Adivery.PrepareInterstitialAd(AdvideoID);
    }
    public void showVideoAd()
    {
        print("done");
       
        if (Adivery.IsLoaded(AdvideoID))
        {
            
            Adivery.Show(AdvideoID);
            


        }
    }

    /// <summary>
    /// Logs the failing placement and the reason reported by the SDK.
    /// </summary>
    public void OnError(object caller, AdiveryError error)
    {
        Debug.Log("placement: " + error.PlacementId + " error: " + error.Reason);
    }
    public void OnInterstitialAdLoaded(object caller, string placementId)
    {
    }
}
