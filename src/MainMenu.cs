/*
 * Runs the main menu: it starts menu music and banner ads, and its player-count buttons each play
 * a click, show an interstitial ad, store the count and load the matching board scene. Each
 * physics step, the smart banner gives way to the rectangular ad while that ad is on screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Static, so the count survives the scene load and keeps its last value until another button
    /// sets it.
    /// </summary>
    public static int howManyPlayers;

    private void Awake()
    {
        // Reklama BANNER
        if (AdRECT.BannerRECT != null) { AdRECT.Hide(); }

        // With no smart banner yet, the inactive AdBANNER object under "Ads" is activated;
        // otherwise the existing banner is hidden until Start shows it.
        if (AdBANNER.BannerSMART == null)
        { GameObject.Find("Ads").transform.Find("AdBANNER").gameObject.SetActive(true); }
        else
        { AdBANNER.Hide(); }
    }

    void Start()
    {
        // Muzyka w menu
        MusicController.Music.BG_menu();

        // Reklama BANNER
        AdBANNER.Show();
    }

    public void Player_2()
    {
        SoundManager.buttonAudioSource.Play();
        SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd();

        // Zasady
        howManyPlayers = 2;

        // Laczenie ze scena z gra
        SceneManager.LoadScene("Ludo_2");

        // Reklama BANNER
        if (AdRECT.BannerRECT != null) { AdRECT.Hide(); }
    }

    public void Player_3()
    {
        SoundManager.buttonAudioSource.Play();
        SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd();

        // Zasady
        howManyPlayers = 3;

        // Laczenie ze scena z gra
        SceneManager.LoadScene("Ludo_3");

        // Reklama BANNER
        if (AdRECT.BannerRECT != null) { AdRECT.Hide(); }
    }

    public void Player_4()
    {
        SoundManager.buttonAudioSource.Play();
        SA.Common.Pattern.Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd();

        // Zasady
        howManyPlayers = 4;

        // Laczenie ze scena z gra
        SceneManager.LoadScene("Ludo_4");

        // Reklama BANNER
        if (AdRECT.BannerRECT != null) { AdRECT.Hide(); }
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        { if (AdRECT.BannerRECT != null) { AdRECT.Hide(); } }
    }

    void FixedUpdate()
    {
        // Until the rectangular ad has loaded, the smart banner and the Hide_AdRECT object are
        // left untouched.
        if (AdRECT.BannerRECT != null && AdRECT.BannerRECT.IsLoaded)
        {
            if (AdRECT.BannerRECT.IsOnScreen)
            {
                GameObject.Find("Canvas").transform.Find("Hide_AdRECT").gameObject.SetActive(true);
                AdBANNER.BannerSMART.Hide();
            }
            else
            {
                GameObject.Find("Canvas").transform.Find("Hide_AdRECT").gameObject.SetActive(false);
                AdBANNER.BannerSMART.Show();
            }
        }
    }

    void OnDisable()    // Hide BannerAD (Zamiana sceny)
    { if (AdRECT.BannerRECT != null) { AdRECT.Hide(); } }

    void OnDestroy()    // Hide BannerAD (Zamiana sceny)
    { if (AdRECT.BannerRECT != null) { AdRECT.Hide(); } }
}
