using System;
using UnityEngine.UI;

/// <summary>
/// An action never added reaches the receiver as null.
/// </summary>
public interface IInfomaitonWindow
{
    void SetText(Text _text);
    void SetOnPushYesButton(Action _action);
    void SetOnPushNoButton(Action _action);
    void SetOnPushOkButton(Action _action);
}
