namespace Common
{
    /// <summary>
    /// Unit classes. Each member's name is the key of its table in HYSYSUOMMap.HYSYSUOM, but for
    /// RATE, whose table is chosen by rate type (see UOM.GetUnitClassKey).
    /// </summary>
    public enum UnitClassEnum
    {
        TEMP,
        PRES,
        WT,
        TIME,
        LENGTH,
        FLENGTH,
        VELO,
        ENERGY,
        ENTH,
        WORK,
        DUTY,
        CP,
        HTCOEF,
        CONDUCT,
        VISCOSITY,
        KVIS,
        SURFACE,
        LIQVOL,
        VAPVOL,
        SPVOL,
        SPVVOL,
        LDENSITY,
        VDENSITY,
        XDENSITY,
        FOUL,
        DTEMP,
        DPRES,
        DIPO,
        FRACTION,
        AREA,
        WRATE,
        MRATE,
        VRATE,
        HXCFG,
        HVAL,
        RATE
    }
}
