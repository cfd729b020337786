/// <summary>
/// Lists seven popup identifiers, numbered zero to six by declaration order.
/// </summary>
public enum Popups
{
    DailyReward,
    Settings,
    Controls,
    VehicleDamaged,
    VehicleDamagedInGame,
    RateUsFirstStep,
    TimeIsUp
}
