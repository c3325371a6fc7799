/*
 * Caches a child Text and TypefaceAnimator so callers can set a string, play or stop its animation
 * and hook start and finish callbacks; every member reads the cached components, so Awake must run
 * first.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class EffectText : MonoBehaviour, IPlayable
{
    Text text;
    TypefaceAnimator textEffect;

    internal Text Text { get { return text; } }
    internal TypefaceAnimator TextEffect { get { return textEffect; } }

    /// <summary>
    /// 表示中かそうでないかを判定するメソッド.
    /// </summary>
    internal bool isPlaying
    {
        get { return textEffect.isPlaying; }
    }

    void Awake()
    {
        // Passing true also finds the components on inactive children.
        text = GetComponentInChildren<Text>( true );
        textEffect = GetComponentInChildren<TypefaceAnimator>( true );
    }

    // テキストをセットするメソッド.
    public void SetText( string _text )
    {
        text.text = _text;
    }

    // 演出開始時に呼び出すメソッドを書くメソッド.
    internal void SetOnStartEffect( UnityAction _action )
    {
        // Clearing first means repeated calls replace the start callback rather than stacking.
        textEffect.onStart.RemoveAllListeners();
        textEffect.onStart.AddListener( _action );
    }

    // 演出終了時に呼び出すメソッドを書くメソッド.
    internal void SetOnFinishEffect( UnityAction _action )
    {
        // Same replace-only rule for the finish callback.
        textEffect.onComplete.RemoveAllListeners();
        textEffect.onComplete.AddListener( _action );
    }

    // テキスト演出を再生するメソッド.
    public void Play()
    {
        textEffect.Play();
    }

    // テキスト演出を停止するメソッド.
    public void Stop()
    {
        textEffect.Stop();
    }

    // 演出の進行度を終了直前まで進めるメソッド.
    public void ForceFinish()
    {
        // Sets progress to 0.99 rather than calling Stop, so the effect sits just before its end.
        textEffect.progress = 0.99f;
    }
}
