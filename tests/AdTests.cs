/*
 * Plays the advertising flow through the built scene: the AdCar question window, the reward video
 * that fills money and starts fever, the interstitial shown on resume, and the status codes that
 * AdManager passes on. Each test starts the game afresh with App.Start, taps buttons by name with
 * App.Tap, and reads the results from statics such as MoneyData.Money and OutSide.NowMiniGameMode.
 * Host.Pause(true) and Host.Pause(false) play the app going to the background and coming back.
 */
using System.Collections;
using NendUnityPlugin.AD;
using UnityEngine;
using Xunit;

public class AdTests
{
    [Fact]
    public void CarPlaysAndStopsBackWhereItWoke()
    {
        App.Start();
        var car = GameObject.Find("AdCar").GetComponent<AdCar>();

        // The car is moved while it plays so that Stop can be seen putting it back at the origin
        // it woke at.
        car.Play();
        car.transform.localPosition = new Vector3(3f, 1f, 0f);
        Assert.True(car.IsPlaying());
        car.Stop();
        Assert.False(car.IsPlaying());
        Assert.Equal(new Vector3(0f, 0f, 0f), car.transform.localPosition);
    }

    [Fact]
    public void CarVideoFillsMoneyAndBringsFever()
    {
        App.Start();
        var banner = GameObject.Find("BottomBanner").GetComponent<NendAdBanner>();
        bool? bannerShownDuringVideo = null;
        // The banner is sampled inside OnStartPlaying, so the assertion sees its state while the
        // video plays and not only afterwards.
        AdManager.Current.OnStartPlaying += () => bannerShownDuringVideo = banner.IsShown;

        // Tapping the car opens the window in choose mode: Yes is found and OK is not, since
        // GameObject.Find sees only active objects.
        App.Tap("AdCar");
        Assert.Contains("要看广告吗", GameObject.Find("InfoText").GetComponent<UnityEngine.UI.Text>().text);
        Assert.NotNull(GameObject.Find("Yes"));
        Assert.Null(GameObject.Find("OK"));
        App.Tap("Yes");

        // After Yes, the banner was hidden during the video and is shown again, money is at
        // GameData.MaxMoney, the video state ends at CLOSE_PLAYING, fever has begun and the window
        // is closed.
        Assert.False(bannerShownDuringVideo);
        Assert.True(banner.IsShown);
        Assert.Equal(GameData.MaxMoney, MoneyData.Money);
        Assert.Equal(AdfurikunMovieRewardUtility.ADF_MovieStatus.CLOSE_PLAYING, AdManager.Current.AdfuriState);
        Assert.Equal(MiniGameMode.Fever, OutSide.NowMiniGameMode);
        Assert.Null(GameObject.Find("InfomationWindow"));
    }

    [Fact]
    public void CarQuestionAnsweredNoChangesNothing()
    {
        App.Start();

        // Answering No closes the window and leaves money, mode, video state and banner as the
        // start left them.
        App.Tap("AdCar");
        App.Tap("No");

        Assert.Null(GameObject.Find("InfomationWindow"));
        Assert.Equal(0, MoneyData.Money);
        Assert.Equal(MiniGameMode.Normal, OutSide.NowMiniGameMode);
        Assert.Equal(AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_SUCCESS, AdManager.Current.AdfuriState);
        Assert.True(GameObject.Find("BottomBanner").GetComponent<NendAdBanner>().IsShown);
    }

    [Fact]
    public void ManagerLoadsInterstitialShowsItOnResumeAndPassesStatuses()
    {
        App.Start();
        var interstitial = NendAdInterstitial.Instance;
        // The interstitial is already set up by the end of App.Start, and the reward video is
        // already prepared.
        Assert.Equal(("example-api-key", 1), (interstitial.ApiKey, interstitial.SpotID));
        Assert.Equal(AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_SUCCESS, AdManager.Current.AdfuriState);

        // Going to the background shows nothing; coming back shows the interstitial exactly once.
        Host.Pause(true);
        Assert.Equal(0, interstitial.ShownCount);
        Host.Pause(false);
        Assert.Equal(1, interstitial.ShownCount);

        var heard = "";
        var ads = AdManager.Current;
        ads.OnPrepareSuccess += () => heard += "prepare ";
        ads.OnStartPlaying += () => heard += "start ";
        ads.OnFinishPlaying += () => heard += "finish ";
        ads.OnFailPlaying += () => heard += "fail ";
        ads.OnCloseMoveAd += () => heard += "close ";
        // Statuses 0 to 4 each raise one event, in that order; 99 raises none but is still stored
        // as AdfuriState. One of these statuses also starts fever, as the last assertion shows.
        foreach (var status in new[] { 0, 1, 2, 3, 4, 99 }) {
            ads.gameObject.SendMessage("MovieRewardCallback", new ArrayList { status, "app", "" });
        }
        Assert.Equal("prepare start finish fail close ", heard);
        Assert.Equal((AdfurikunMovieRewardUtility.ADF_MovieStatus)99, ads.AdfuriState);
        Assert.Equal(MiniGameMode.Fever, OutSide.NowMiniGameMode);
    }

    [Fact]
    public void ResumeAfterVideoOrOnNewDayInMainRoomShowsNoInterstitial()
    {
        App.Start();
        var interstitial = NendAdInterstitial.Instance;

        // The first resume after PlayMovie shows no interstitial; the resume after that does.
        AdManager.Current.PlayMovie();
        Host.Pause(false);
        Assert.Equal(0, interstitial.ShownCount);
        Host.Pause(false);
        Assert.Equal(1, interstitial.ShownCount);

        // Setting the private startDay to yesterday makes the next resume fall on a new day. In
        // the main room that resume shows nothing; once the place is OutSide, the interstitial
        // shows again.
        typeof(DateManager).GetField("startDay", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
            .SetValue(null, System.DateTime.Today.AddDays(-1));
        Host.Pause(false);
        Assert.Equal(1, interstitial.ShownCount);
        PlaceManager.NowOnPlace = Place.OutSide;
        Host.Pause(false);
        Assert.Equal(2, interstitial.ShownCount);
    }
}
