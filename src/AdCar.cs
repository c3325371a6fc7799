/*
 * Plays a car Animation and restores the car's start position on Stop. Touching the car offers a
 * rewarded movie in a yes/no window, and every close of that movie switches the mini game to fever
 * mode.
 */
using UnityEngine;

public class AdCar : MonoBehaviour {

	private Vector3 originPosition;


	[SerializeField]
	Animation anime;

	void Awake() {
		
		originPosition = transform.localPosition;

	}

	void Start() {
		AdManager.Current.OnCloseMoveAd += ToFever;
	}

	void Reset() {
		anime = GetComponent<Animation>();
	}
		
	public void Play() {
		anime.Play();	
	}

	public void Stop() {
		anime.Stop();	
		// The Animation moves the transform, so the position saved in Awake is written back after
		// stopping.
		transform.localPosition = originPosition;
	}

	public bool IsPlaying() {
		return anime.isPlaying;
	}

	public void OnTouchCar() {
		InfomationWindow.ShowWindow(WindowMode.choose);
		InfomationWindow.SetText("观看广告进入狂热时间！！\r\n要看广告吗？");
		InfomationWindow.AddOnPushYesButtonAction(() => {
			AdManager.HideBottomBanner();

			AdManager.Current.PlayMovie();
		});
		Debug.Log("on touch ad car =================== ");
	}

	void ToFever() {
		OutSide.ChangeMiniGameMode(MiniGameMode.Fever);
	}
}
