/*
 * Declares a callback type that takes one float delta and returns nothing.
 */
namespace Assets.Scripts.Core.UI {
    public delegate void SwipeCallback( float delta );
}
