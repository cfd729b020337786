/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace Assets.Scripts.Core.Util {
    public delegate void OnCompleted();
}
