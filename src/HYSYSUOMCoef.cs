/*
 * Holds one unit-of-measure entry: the unit's key, the coefficient paired with it and a flag
 * marking it as the default. The class only stores these values and does no conversion itself.
 */
namespace P2DataMapResult
{
    /// <summary>
    /// 单位因子
    /// </summary>
    public class HYSYSUOMCoef
    {
        /// <summary>
        /// 量纲名称，不同语言下可能不同
        /// </summary>
        public string UnitKey
        {
            set;
            get;
        }
        public double Coefficient
        {
            set;
            get;
        }
        public bool IsDefault
        {
            set;
            get;
        }

        public HYSYSUOMCoef(string unitKey, double coefficient, bool isdefault)
        {
            UnitKey = unitKey;
            Coefficient = coefficient;
            IsDefault = isdefault;
        }
    }
}
