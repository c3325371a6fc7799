/*
 * One dialog used through static methods: Awake stores the instance in Current and links the mode
 * holder to OnChangeWindowMode. ShowWindow sets the mode, which decides whether Yes and No or OK
 * are visible, then activates the UI. Callers add button actions to static delegates; any button
 * press runs its own delegate, then clears all three and hides the window.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class InfomationWindow : GameUI {

	[SerializeField]
	Text infoText;

	[SerializeField]
	Button yesButton;

	[SerializeField]
	Button noButton;

	[SerializeField]
	Button okButton;

	static Action onPushYesAction;
	static Action onPushNoAction;
	static Action onPushOkAction;

	/// <summary>
	/// Shared across instances; writing Value hands the mode to the action set in Awake.
	/// </summary>
	static NotificationObject<WindowMode> windowMode = new NotificationObject<WindowMode>();

	public static InfomationWindow Current { get; private set; }

	void Awake()
	{
		Current = this;
		
		Initialize();

		windowMode.action = OnChangeWindowMode;
	}

	public static void ShowWindow(WindowMode _mode) {

		ChangeWindowMode(_mode);
		Current.SetActiveUI(true);
	}

	public static void HideWindow() {
		Current.SetActiveUI(false);
	}

	static void ChangeWindowMode(WindowMode _mode) {
		windowMode.Value = _mode;
	}

	public static void SetWindow(IInfomaitonWindow _infomaiton) {

		// Delegates are immutable, so the receiver gets the actions as they are now; later Add
		// calls do not reach it.
		_infomaiton.SetText(Current.infoText);
		_infomaiton.SetOnPushYesButton(onPushYesAction);
		_infomaiton.SetOnPushNoButton(onPushNoAction);
		_infomaiton.SetOnPushOkButton(onPushOkAction);
	}

	public void OnPushYesButton() {
		if(onPushYesAction != null) {
			onPushYesAction();
		}

		// Runs after the action, so any action registered from inside the callback is removed
		// before the next press.
		AllDeleteEventButtons();

		HideWindow();
	}

	public void OnPushNoButton() {
		if(onPushNoAction != null) {
			onPushNoAction();
		}

		AllDeleteEventButtons();

		HideWindow();
	}

	public void OnPushOkButton() {
		if(onPushOkAction != null) {
			onPushOkAction();
		}

		AllDeleteEventButtons();

		HideWindow();
	}

	public static void SetText(string _word) {
		Current.infoText.text = _word;
	}

	/// <summary>
	/// Modes other than these two leave the buttons as they were.
	/// </summary>
	static void OnChangeWindowMode(WindowMode _mode) {

		switch (_mode) {
		case WindowMode.comfirmation:
			SetComfirmationButtonState();
			break;
		case WindowMode.choose:
			SetChooseButtonState();
			break;
		}
	}

	static void SetComfirmationButtonState() {
		Current.yesButton.gameObject.SetActive(false);
		Current.noButton.gameObject.SetActive(false);
		Current.okButton.gameObject.SetActive(true);
	}

	static void SetChooseButtonState() {
		Current.yesButton.gameObject.SetActive(true);
		Current.noButton.gameObject.SetActive(true);	
		Current.okButton.gameObject.SetActive(false);
	}

	/// <summary>
	/// Actions accumulate until a button press clears them, so all added actions run in the order
	/// added.
	/// </summary>
	public static void AddOnPushYesButtonAction(params Action[] _actions) {
		for (var i = 0; i < _actions.Length; ++i) {
			onPushYesAction += _actions[i];
		}
	}

	public static void AddOnPushNoButtonAction(params Action[] _actions) {
		for (var i = 0; i < _actions.Length; ++i) {
			onPushNoAction += _actions[i];
		}
	}

	public static void AddOnPushOkButtonAction(params Action[] _actions) {
		for (var i = 0; i < _actions.Length; ++i) {
			onPushOkAction += _actions[i];
		}
	}

	public static void AllDeleteEventButtons() {
		onPushYesAction = null;
		onPushNoAction = null;
		onPushOkAction = null;
	}
}
