using System;

/// <summary>
/// Has no members, so serializing it stores nothing.
/// </summary>
[Serializable]
public class CreatureSerifBase
{

}
