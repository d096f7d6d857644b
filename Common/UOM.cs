namespace Common
{
    public static class UOM
    {
        /// <summary>
        /// Returns the table key of a unit class. RATE has one table for each rate type: WT (mass)
        /// gives WRATE, M (molar) and GV (standard gas volume) give MRATE, LV (liquid volume) gives
        /// VRATE. Any other rate type leaves RATE, which no table has.
        /// </summary>
        public static string GetUnitClassKey(UnitClassEnum unitClass, string rateType)
        {
            if (unitClass == UnitClassEnum.RATE)
            {
                switch (rateType)
                {
                    case "WT":
                        return "WRATE";
                    case "M":
                    case "GV":
                        return "MRATE";
                    case "LV":
                        return "VRATE";
                }
            }
            return unitClass.ToString();
        }
    }
}
