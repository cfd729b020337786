/*
 * Defines four event identifiers: three car view choices and a tab opening.
 */
namespace Assets.Scripts.Entity
{
    public enum GarageEvent
    {
        ViewCarFront,
        ViewCarBack,
        ViewCarNone,
        TabOpen
    }
}
