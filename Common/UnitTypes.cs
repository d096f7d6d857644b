namespace Common
{
    /// <summary>
    /// The set of unit types that P2DataMapResultInputer holds. No caller uses a member of it.
    /// </summary>
    public class UnitTypes
    {
    }
}
