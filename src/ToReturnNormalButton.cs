/// <summary>
/// A button shown only in AR mode; pushing it switches to Normal mode and pauses the web camera.
/// </summary>
public class ToReturnNormalButton : GameUIButton, INotify<BGMode>
{
    private void Awake()
    {
        gameObject.SetActive( true );
        ModeManager.AddNotify( this );
    }

    private void Start()
    {
        // Hidden here so the button stays off until OnChange reports AR.
        gameObject.SetActive( false );
    }

    public void OnChange( BGMode _notified )
    {
        if ( _notified == BGMode.AR )
        {
            gameObject.SetActive( true );
        }
        else
        {
            gameObject.SetActive( false );
        }
    }

    public override void OnPush()
    {
        ModeManager.ChangeMode( BGMode.Normal );
        WebCameraController.Pause();
    }
}
