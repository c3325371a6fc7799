/*
 * Serializable subclass of CreatureSerifBase that adds no members of its own.
 */
using System;

[Serializable]
public class ChildSerifData : CreatureSerifBase
{

}
