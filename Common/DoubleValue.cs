namespace Common
{
    /// <summary>
    /// A number together with the unit it is given in.
    /// </summary>
    public class DoubleValue
    {
        public string Unit
        {
            set;
            get;
        }
        public double Value
        {
            set;
            get;
        }

        public DoubleValue()
        {
        }

        public DoubleValue(string unit, double value)
        {
            Unit = unit;
            Value = value;
        }
    }
}
