// Replacement for StrangeIoC's InjectAttribute, written from the project's callers.
using System;

/// <summary>
/// Marks a public property the injector fills, optionally from a named binding.
/// </summary>
public class InjectAttribute : Attribute
{
    public InjectAttribute(object name = null)
    {
        this.name = name;
    }

    public object name { get; }
}
