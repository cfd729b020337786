/*
 * Groups small enums shared by the model layer: audio clip kinds, camera modes, control schemes,
 * fail reasons and currency kinds. No member has an explicit value, so each one's integer is its
 * position, starting at zero.
 */
namespace Assets.Scripts.Enum
{
    /// <summary>
    /// Members are numbered by position, so inserting one shifts every later value.
    /// </summary>
    public enum AudioClipType
    {
        Click,
        InvalidClick,
        PickCoin,
        FillFuelTank,
        CashIn,
        CashOut,
        Something,
        Victory,
        Warning,
        Fail,
        Hit_01,
        Hit_02,
        Hit_03,
        Hammer_Hit_01,
        Barrel_Hit_01,
        Barrel_Roll_01,
        Checkpoint_Active_01,
        Checkpoint_Enter_01,
        Irongate_Opening_01,
        Wood_Hit_01,
        Wood_Broken_01,
        Wood_Broken_02,
        Wood_Broken_03,
        Time_Is_Up,
        Timer_Pick_Up
    }

    public enum CameraMode
    {
        Follow,
        Top,
        Driver,
        LookAt
    }

    public enum ControlType
    {
        A,
        B,
        C,
        D,
        E,
        F
    }

    public enum FailType
    {
        Stuck,
        Fuel,
        Exploded,
        TimeisUp
    }

    public enum CurrencyType
    {
        Coin,
        Diamond
    }
}
