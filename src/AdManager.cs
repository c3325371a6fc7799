/*
 * Wraps a nend bottom banner and interstitial plus an Adfurikun movie reward. Awake publishes
 * Current and wires the banner's events, which only log; Start loads the interstitial and
 * registers this GameObject with the movie utility. Movie status reports arrive in
 * MovieRewardCallback, which raises the matching public Action. The static helpers go through
 * Current and rely on Awake having run.
 */
using UnityEngine;
using NendUnityPlugin.AD;
using NendUnityPlugin.Common;


public class AdManager : MonoBehaviour {

	[SerializeField]
	NendAccount intersticial;

	/// <summary>
	/// Set when a movie starts so that the next resume from pause skips the interstitial once.
	/// </summary>
	bool movieFlg;

	public static AdManager Current { get; private set; }

	[SerializeField]
	NendAdBanner bottomBanner;

	[SerializeField]
	AdfurikunMovieRewardUtility adfurikunRU;
	public AdfurikunMovieRewardUtility AdFurikunRU {
		get { return adfurikunRU; }
	}
	public AdfurikunMovieRewardUtility.ADF_MovieStatus AdfuriState { get; private set; }

	void Reset() {
		bottomBanner = GetComponentInChildren<NendAdBanner>(true);
		adfurikunRU = GetComponentInChildren<AdfurikunMovieRewardUtility>(true);
	}

	void Awake() {
		Current = this;

		SetCallBack();
	}

	/// <summary>
	/// Plain delegate fields raised from MovieRewardCallback; subscribers add with +=, while
	/// assigning with = would replace every earlier handler.
	/// </summary>
	public System.Action OnPrepareSuccess;
	public System.Action OnStartPlaying;
	public System.Action OnFinishPlaying;
	public System.Action OnFailPlaying;
	public System.Action OnCloseMoveAd;

	void SetCallBack() {
		bottomBanner.AdLoaded += OnFinishLoadBanngerAd;

		// 受信完了後に通知を受けたい場合は、登録を行ってください。 

		bottomBanner.AdReceived += OnReceiveBannerAd;

		// 受信失敗した場合に通知を受けたい場合は、登録を行ってください。


		bottomBanner.AdFailedToReceive += OnFailToReceiveBannerAd;

		// バナーをクリックした時に通知を受けたい場合は、登録を行ってください。
		// エンドカード表示イベントと混同しないよう、クリックイベントをフックすることを推奨します

		bottomBanner.AdClicked += OnClickBannerAd;

		// 詳細ボタンクリック時に、通知を受けたい場合は登録を行ってください。 
		// バナーの詳細ボタンを利用する場合は、以下の登録をしてください。

		bottomBanner.InformationClicked += OnClickInformation;
	}

	void OnApplicationPause( bool pauseStatus ) {

		// When both conditions hold, the method returns before logging and no interstitial is
		// shown on this resume.
		if( DateManager.NextDays() && PlaceManager.NowOnPlace == Place.MainRoom ) {
			return;
		}
		Debug.Log( "pause status ==== " + pauseStatus );

		// Nothing happens on pause; on resume an interstitial is shown unless a movie was started,
		// in which case the flag is cleared instead.
		if( pauseStatus ) {
		}else {
			if( !movieFlg ) {
				BindShowGoodAd();
			}else {
				movieFlg = false;
			}
		}
	}

	void Start () {
		// The interstitial is loaded with the Android account's key and spot ID, ahead of any
		// later Show.
		NendAdInterstitial.Instance.Load(intersticial.android.apiKey,intersticial.android.spotID);

		adfurikunRU.setMovieRewardSrcObject( this.gameObject );
		Debug.Log("----------adfuri_CallBack对象设定");

		bottomBanner.AdBacked += OnDismissScreen;
	}

	public void OnDismissScreen(object sender, System.EventArgs args)
	{
		Debug.Log("广告在画面上方恢复了。");
	}

	void OnFinishLoadBanngerAd(object _sender,System.EventArgs _arg) {
		Debug.Log("nend 下标签的载入完成 ====================================== ");
	}

	public void OnClickBannerAd(object sender, System.EventArgs args)
	{
		Debug.Log("已点击广告。");
	}

	public void OnReceiveBannerAd(object sender, System.EventArgs args)
	{
		Debug.Log("广告接收成功。");
	}

	public void OnFailToReceiveBannerAd(object sender, NendAdErrorEventArgs args)
	{
		Debug.Log("广告接收失败。出错详情: " + args.Message);
	}

	public void OnClickInformation(object sender, System.EventArgs args)
	{
		Debug.Log("点击信息键转移到选择退出页面。");
	}

	/// <summary>
	/// MoneyData.ToMax runs before playback starts, whatever the movie's later status turns out to
	/// be.
	/// </summary>
	public void PlayMovie() {
		MoneyData.ToMax();
		Debug.Log("----------adfuri开始播放");
		movieFlg = true;
		adfurikunRU.playMovieReward();
	}


	/// <summary>
	/// Has no caller in this class; it receives the plugin's status list, whose first element is
	/// the status code.
	/// </summary>
	void MovieRewardCallback( System.Collections.ArrayList vars ) {
		int statusValue = ( int )vars[ 0 ];				// 每個端子的値
		string appname = ( string )vars[ 1 ]; 			// 播放視頻應用的名字
		string params_str = ( string )vars[ 2 ]; 		// 用ADF默認標記的cp_id + cp_data標記，定義任意的參數情報

		// The status is kept in AdfuriState so other code can read the last one; unknown values
		// fall to default and raise nothing.
		AdfuriState = (AdfurikunMovieRewardUtility.ADF_MovieStatus)statusValue;
		switch( AdfuriState ) {
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_SUCCESS:
			{
				Debug.Log( "===========准备完成"); 
				if(OnPrepareSuccess != null) {
					OnPrepareSuccess();
				}
			}
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.START_PLAYING: 
			{
				Debug.Log( "===========开始播放" ); 
				if(OnStartPlaying != null) {
					OnStartPlaying();
				}
			}
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.FINISH_PLAYING:  
			{
				Debug.Log( "===========播放完成" );
				if(OnFinishPlaying != null) {
					OnFinishPlaying();
				}
			}
			break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.FAIL_PLAYING: 
			{
				Debug.Log( "===========播放失败" ); 
				if(OnFailPlaying != null) {
					OnFailPlaying();
				}
			
		}   break;
		case AdfurikunMovieRewardUtility.ADF_MovieStatus.CLOSE_PLAYING: 
			{
				Debug.Log( "===========关闭视频" ); 
				if(OnCloseMoveAd != null) {
					OnCloseMoveAd();
				}
				// The banner is shown again after the movie closes, undoing the hide done before
				// playback.
				ShowBottomBanner();
			}
			break;
		default: break;
		}
	}


	public static void ShowBottomBanner() {
		Current.bottomBanner.Show();
	}

	public static void HideBottomBanner() {
		Current.bottomBanner.Hide();
	}

	public static void ShowNendAdInterstitial() {
		NendAdInterstitial.Instance.Show();
	}

	public static void BindShowGoodAd() {
		ShowNendAdInterstitial();
	}
}
