using UnityEngine;

/// <summary>
/// OnPush is wired to the onClick of the object's Button in the scene.
/// </summary>
public abstract class GameUIButton : MonoBehaviour
{
    public abstract void OnPush();
}
