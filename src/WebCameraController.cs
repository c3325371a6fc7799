using UnityEngine;

/// <summary>
/// The camera behind the AR background.
/// </summary>
public class WebCameraController : MonoBehaviour, INotify<BGMode>
{
    private static WebCamTexture webCamTexture;

    private void Awake()
    {
        webCamTexture = new WebCamTexture();
        ModeManager.AddNotify(this);
    }

    /// <summary>
    /// Only AR starts the camera; other modes leave it running until Pause is called.
    /// </summary>
    public void OnChange(BGMode _notified)
    {
        if (_notified == BGMode.AR) {
            webCamTexture.Play();
        }
    }

    public static void Pause()
    {
        webCamTexture.Pause();
    }
}
