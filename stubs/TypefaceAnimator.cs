// Stand-in for the TypefaceAnimator text-effect asset: nothing is drawn; the effect's progress runs
// from 0 to 1 a fixed step a frame, with its events at the start and the end.
using UnityEngine;
using UnityEngine.Events;

public class TypefaceAnimator : MonoBehaviour
{
    private const float step = 0.25f;

    public bool isPlaying { get; private set; }

    public float progress { get; set; }

    public UnityEvent onStart = new UnityEvent();

    public UnityEvent onComplete = new UnityEvent();

    public void Play()
    {
        progress = 0f;
        isPlaying = true;
        onStart.Invoke();
    }

    public void Stop()
    {
        isPlaying = false;
    }

    private void Update()
    {
        if (!isPlaying) {
            return;
        }
        progress = Mathf.Clamp(progress + step, 0f, 1f);
        if (progress >= 1f) {
            isPlaying = false;
            onComplete.Invoke();
        }
    }
}
