/*
 * Defines one event identifier, KeyPressed, in the testing namespace.
 */
namespace Assets.Scripts.Core.Testing
{
    public enum KeyboardEvent
    {
        KeyPressed
    }
}
