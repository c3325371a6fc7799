using UnityEngine;

public abstract class GameUI : MonoBehaviour
{
    // The UI starts hidden until it is shown.
    protected void Initialize()
    {
        SetActiveUI(false);
    }

    public void SetActiveUI(bool _value)
    {
        gameObject.SetActive(_value);
    }
}
