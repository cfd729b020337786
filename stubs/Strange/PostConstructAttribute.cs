// Replacement for StrangeIoC's PostConstructAttribute, written from the project's callers.
using System;

/// <summary>
/// Marks a public method the injector calls after filling the object's properties.
/// </summary>
public class PostConstructAttribute : Attribute
{
}
