/*
 * Holds static unit tables for HYSYS quantities and converts values between units of one class.
 * The static constructor first fills the private pressure offset table, then fills the public
 * HYSYSUOM dictionary. That dictionary maps each class key to a list of unit entries, each with a
 * coefficient and a default flag. GetUnitCoefficient finds an entry by a trimmed, case-insensitive
 * unit key and also reports the unit's offset, which GetOffSetValue supplies only for the PRES
 * class. GetConvertedValue looks up the source and destination units this way, then sends TEMP to
 * GetTempConvertedValue and every other class through the linear coefficient and offset formula;
 * when a lookup fails, the input object comes back untouched.
 */
using System;
using System.Collections.Generic;

namespace P2DataMapResult
{
    /// <summary>
    /// This object contains both conversion factors
    /// and System of Unit information for HYSYS
    /// </summary>
    public class HYSYSUOMMap 
    {
        /// <summary>
        /// Get and Set the HYSYS Unit Conversion Factor and BaseUnit 
        /// dictionary. HYSYSUOM["TEMP"] will produce a List of HYSYSUOMCoef, 
        /// each of which contains a string unit key and a double unit coefficient
        /// The dictionary key is the Unit Class
        /// </summary>
        /// 
        /// <remarks>
        /// The following equation is used for the conversion:
        /// convertedVal = (sourceVal - sourceOffset)*destinationCoef/sourceCoef + destinationOffset
        /// 
        /// The offset applies to PRES only.
        /// </remarks>
        /// 

        public static Dictionary<string, List<HYSYSUOMCoef>> HYSYSUOM { get; set; }
        /// <summary>
        /// Maps pressure unit keys to the offset that GetConvertedValue subtracts from a source
        /// value and adds to a destination value. It is built with an ordinal ignore-case comparer,
        /// so keys match regardless of case. A key missing from it gets an offset of 0 from
        /// GetOffSetValue.
        /// </summary>
        private static Dictionary<string, double> HYSYSPressureOffsetDic { get; set; }

        /// <summary>
        /// Runs once, before the first use of any static member, so callers never see the tables
        /// half built. Offsets are filled first and the unit lists afterwards. Dictionary.Add
        /// throws on a repeated key, and an exception in a static constructor leaves the whole type
        /// unusable, so every class key and every offset key must stay unique.
        /// </summary>
        static HYSYSUOMMap()
        {
            //Initialize the offset value 
            SetPressurOffSet();

            // Created with the default comparer, so class keys are matched case-sensitively,
            // unlike unit keys, which GetUnitCoefficient compares upper-cased and trimmed.
            HYSYSUOM = new Dictionary<string, List<HYSYSUOMCoef>>();

            //TEMP
            List<HYSYSUOMCoef> temp_list = new List<HYSYSUOMCoef>();
            // An entry's coefficient is how many of that unit equal one default unit: converting 1
            // default unit with the formula gives (1 - 0) * coef / 1.0 + 0 = coef. For TEMP these
            // coefficients only confirm that both units exist, because GetConvertedValue sends
            // TEMP to GetTempConvertedValue instead of the formula.
            temp_list.Add(new HYSYSUOMCoef("C", 1.0, true));
            temp_list.Add(new HYSYSUOMCoef("K", 1.0, false));
            temp_list.Add(new HYSYSUOMCoef("F", 1.8, false));
            temp_list.Add(new HYSYSUOMCoef("R", 1.8, false));

            //PRES
            List<HYSYSUOMCoef> pres_list = new List<HYSYSUOMCoef>();
            // kPa is the PRES default, with coefficient 1.0 and offset 0. Example: 1 bar to kPa is
            // (1 - 0) * 1.0 / 0.01 + 0 = 100.
            pres_list.Add(new HYSYSUOMCoef("kPa", 1.0, true));
            pres_list.Add(new HYSYSUOMCoef("MPa", 0.001, false));
            pres_list.Add(new HYSYSUOMCoef("kg/m-s2", 1000.0, false));
            pres_list.Add(new HYSYSUOMCoef("bar", 0.01, false));
            pres_list.Add(new HYSYSUOMCoef("mbar", 10, false));
            pres_list.Add(new HYSYSUOMCoef("N/m2", 1000.0, false));
            pres_list.Add(new HYSYSUOMCoef("atm", 0.009869233, false));
            pres_list.Add(new HYSYSUOMCoef("at", 0.01019716, false));
            pres_list.Add(new HYSYSUOMCoef("kg/cm2", 0.01019716, false));
            pres_list.Add(new HYSYSUOMCoef("psia", 0.1450377, false));
            pres_list.Add(new HYSYSUOMCoef("lbf/ft2", 20.88543, false));
            pres_list.Add(new HYSYSUOMCoef("torr", 7.500615, false));
            pres_list.Add(new HYSYSUOMCoef("mmHg(0C)", 7.500615, false));
            pres_list.Add(new HYSYSUOMCoef("inHg(32F)", 0.2952992, false));
            pres_list.Add(new HYSYSUOMCoef("inHg(60F)", 0.296134, false));
            pres_list.Add(new HYSYSUOMCoef("cmH2O(4C)", 10.19744, false));
            pres_list.Add(new HYSYSUOMCoef("inH2O(60F)", 4.018647, false));
            // Each gauge entry from here on has the same coefficient as its absolute counterpart;
            // the two differ only through the offsets in HYSYSPressureOffsetDic. Example: 0 psig
            // to psia is (0 - (-14.696)) * 0.1450377 / 0.1450377 + 0 = 14.696, and 100 kPa to psig
            // is 100 * 0.1450377 / 1.0 - 14.696, about -0.1922.
            pres_list.Add(new HYSYSUOMCoef("kPag", 1, false));
            pres_list.Add(new HYSYSUOMCoef("MPag", 0.001, false));
            pres_list.Add(new HYSYSUOMCoef("bar_g", 0.01, false));
            pres_list.Add(new HYSYSUOMCoef("mbar_g", 10, false));
            pres_list.Add(new HYSYSUOMCoef("N/m2_g", 1000.0, false));
            pres_list.Add(new HYSYSUOMCoef("atm_g", 0.00986923299999998, false));
            pres_list.Add(new HYSYSUOMCoef("ate", 0.0101971599999999, false));
            pres_list.Add(new HYSYSUOMCoef("kg/cm2_g", 0.0101971599999999, false));
            pres_list.Add(new HYSYSUOMCoef("psig", 0.1450377, false));
            pres_list.Add(new HYSYSUOMCoef("lbf/ft2_g", 20.8854299999998, false));
            pres_list.Add(new HYSYSUOMCoef("torr_g", 7.50061500000004, false));
            pres_list.Add(new HYSYSUOMCoef("mmHg(0C)_g", 7.50061500000004, false));
            pres_list.Add(new HYSYSUOMCoef("inHg(32F)_g", 0.295299199999999, false));
            pres_list.Add(new HYSYSUOMCoef("inHg(60F)_g", 0.296133999999999, false));
            pres_list.Add(new HYSYSUOMCoef("cmH2O(4C)_g", 10.19744, false));
            pres_list.Add(new HYSYSUOMCoef("inH2O(60F)_g", 4.01864699999999, false));

            //WT
            List<HYSYSUOMCoef> wt_list = new List<HYSYSUOMCoef>();
            // kg is the default. Example: 5 kg to lb is 5 * 2.2046 / 1.0 = 11.023.
            wt_list.Add(new HYSYSUOMCoef("kg", 1.0, true));
            wt_list.Add(new HYSYSUOMCoef("g", 1000.0, false));
            wt_list.Add(new HYSYSUOMCoef("tonne", 0.001, false));
            wt_list.Add(new HYSYSUOMCoef("lb", 2.2046, false));
            wt_list.Add(new HYSYSUOMCoef("ton(long)", 0.000984206, false));
            wt_list.Add(new HYSYSUOMCoef("tn(short)", 0.00110231, false));
            wt_list.Add(new HYSYSUOMCoef("oz", 35.27, false));


            //TIME
            List<HYSYSUOMCoef> time_list = new List<HYSYSUOMCoef>();
            // Seconds is the default, so each other coefficient is the fraction of that unit in
            // one second. Example: 2 hours to seconds is 2 * 1.0 / 2.7777777777777779E-4 = 7200.
            time_list.Add(new HYSYSUOMCoef("seconds", 1.0, true));
            time_list.Add(new HYSYSUOMCoef("minutes", 1.6666666666666667E-002, false));
            time_list.Add(new HYSYSUOMCoef("hours", 2.7777777777777779E-004, false));
            time_list.Add(new HYSYSUOMCoef("days", 1.1574074074074074E-005, false));
            time_list.Add(new HYSYSUOMCoef("weeks", 1.6534391534391535E-006, false));
            time_list.Add(new HYSYSUOMCoef("months", 3.8026746492412935E-007, false));
            time_list.Add(new HYSYSUOMCoef("years", 3.170979198376459E-008, false));


            //LENGTH
            List<HYSYSUOMCoef> length_list = new List<HYSYSUOMCoef>();
            // m is the default. A conversion between two non-default units uses their ratio: 1 ft
            // to in is 1 * 39.3700787402 / 3.28083989501, about 12.
            length_list.Add(new HYSYSUOMCoef("m", 1.0, true));
            length_list.Add(new HYSYSUOMCoef("cm", 100.0, false));
            length_list.Add(new HYSYSUOMCoef("km", 0.001, false));
            length_list.Add(new HYSYSUOMCoef("kJ/kg", 0.00981, false));
            length_list.Add(new HYSYSUOMCoef("m2/s2", 9.81, false));
            length_list.Add(new HYSYSUOMCoef("mm", 1000.0, false));
            length_list.Add(new HYSYSUOMCoef("micron", 1.0E6, false));
            length_list.Add(new HYSYSUOMCoef("ft", 3.2808398950100002, false));
            length_list.Add(new HYSYSUOMCoef("lbf-ft/lbm", 3.2819847589999998, false));
            length_list.Add(new HYSYSUOMCoef("in", 39.370078740199999, false));

            //FLENGTH
            List<HYSYSUOMCoef> flength_list = new List<HYSYSUOMCoef>();
            // FLENGTH repeats the LENGTH entries and adds miles, which appears both first and last
            // in this list. GetUnitCoefficient stops at the first match, and both entries hold the
            // same coefficient, so the result does not depend on which entry is found.
            flength_list.Add(new HYSYSUOMCoef("miles", 0.000621371192237, false));
            flength_list.Add(new HYSYSUOMCoef("m", 1.0, true));
            flength_list.Add(new HYSYSUOMCoef("cm", 100.0, false));
            flength_list.Add(new HYSYSUOMCoef("km", 0.001, false));
            flength_list.Add(new HYSYSUOMCoef("kJ/kg", 0.00981, false));
            flength_list.Add(new HYSYSUOMCoef("m2/s2", 9.81, false));
            flength_list.Add(new HYSYSUOMCoef("mm", 1000.0, false));
            flength_list.Add(new HYSYSUOMCoef("micron", 1.0E6, false));
            flength_list.Add(new HYSYSUOMCoef("ft", 3.2808398950100002, false));
            flength_list.Add(new HYSYSUOMCoef("lbf-ft/lbm", 3.2819847589999998, false));
            flength_list.Add(new HYSYSUOMCoef("in", 39.370078740199999, false));
            flength_list.Add(new HYSYSUOMCoef("miles", 0.000621371192237, false));


            //VELO
            List<HYSYSUOMCoef> velo_list = new List<HYSYSUOMCoef>();
            // m/s is the default. Example: 10 m/s to km/h is 10 * 3.6 / 1.0 = 36.
            velo_list.Add(new HYSYSUOMCoef("m/s", 1.0, true));
            velo_list.Add(new HYSYSUOMCoef("m/min", 60.0, false));
            velo_list.Add(new HYSYSUOMCoef("m/h", 3600.0, false));
            velo_list.Add(new HYSYSUOMCoef("km/h", 3.6, false));
            velo_list.Add(new HYSYSUOMCoef("cm/s", 100.0, false));
            velo_list.Add(new HYSYSUOMCoef("ft/s", 3.28084, false));
            velo_list.Add(new HYSYSUOMCoef("MPH", 2.236936, false));
            velo_list.Add(new HYSYSUOMCoef("ft/min", 196.85, false));
            velo_list.Add(new HYSYSUOMCoef("ft/hr", 11811.0, false));

            //ENERGY
            List<HYSYSUOMCoef> energy_list = new List<HYSYSUOMCoef>();
            // kJ is the default. Gcal and MMkcal hold equal coefficients, so converting between
            // them returns the value unchanged.
            energy_list.Add(new HYSYSUOMCoef("kJ", 1.0, true));
            energy_list.Add(new HYSYSUOMCoef("MJ", 0.001, false));
            energy_list.Add(new HYSYSUOMCoef("GJ", 0.000001, false));
            energy_list.Add(new HYSYSUOMCoef("kW-hr", 0.00027777778, false));
            energy_list.Add(new HYSYSUOMCoef("MW-hr", 0.00000027777778, false));
            energy_list.Add(new HYSYSUOMCoef("J", 1000.0, false));
            energy_list.Add(new HYSYSUOMCoef("kW-yr", 0.000000031709792, false));
            energy_list.Add(new HYSYSUOMCoef("cal", 239.00574, false));
            energy_list.Add(new HYSYSUOMCoef("kcal", 0.23900574, false));
            energy_list.Add(new HYSYSUOMCoef("Mcal", 0.00023900574, false));
            energy_list.Add(new HYSYSUOMCoef("Gcal", 2.3900574E-7, false));
            energy_list.Add(new HYSYSUOMCoef("MMkcal", 2.3900574E-7, false));
            energy_list.Add(new HYSYSUOMCoef("lbf-ft", 737.5621, false));
            energy_list.Add(new HYSYSUOMCoef("Btu", 0.947817, false));
            energy_list.Add(new HYSYSUOMCoef("MMBtu", 9.47817E-7, false));
            energy_list.Add(new HYSYSUOMCoef("Btu(tc)", 0.94922185, false));
            energy_list.Add(new HYSYSUOMCoef("MMBtu(tc)", 9.4922185E-7, false));



            //ENTH
            List<HYSYSUOMCoef> enth_list = new List<HYSYSUOMCoef>();
            // The default here, kJ/s, is not the first entry. GetDefault scans the whole list for
            // the flag, so list position does not matter. kW also has coefficient 1.0, so 5 kJ/s
            // converts to 5 kW. Btu/hr and Btu/h are two spellings with the same factor.
            enth_list.Add(new HYSYSUOMCoef("kJ/h", 3600.0, false));
            enth_list.Add(new HYSYSUOMCoef("kJ/min", 60.0, false));
            enth_list.Add(new HYSYSUOMCoef("kJ/s", 1.0, true));
            enth_list.Add(new HYSYSUOMCoef("MJ/h", 3.6, false));
            enth_list.Add(new HYSYSUOMCoef("GJ/h", .0036, false));
            enth_list.Add(new HYSYSUOMCoef("kW", 1.0, false));
            enth_list.Add(new HYSYSUOMCoef("MW", 0.001, false));
            enth_list.Add(new HYSYSUOMCoef("kWh/day", 24.0, false));
            enth_list.Add(new HYSYSUOMCoef("MWh/day", 0.024, false));
            enth_list.Add(new HYSYSUOMCoef("kcal/h", 860.4216, false));
            enth_list.Add(new HYSYSUOMCoef("cal/h", 860421.6, false));
            enth_list.Add(new HYSYSUOMCoef("kcal/min", 14.34036, false));
            enth_list.Add(new HYSYSUOMCoef("cal/min", 14340.36, false));
            enth_list.Add(new HYSYSUOMCoef("kcal/s", 0.239006, false));
            enth_list.Add(new HYSYSUOMCoef("cal/s", 239.006, false));
            enth_list.Add(new HYSYSUOMCoef("Btu/hr", 3412.14084, false));
            enth_list.Add(new HYSYSUOMCoef("Btu/h", 3412.14084, false));
            enth_list.Add(new HYSYSUOMCoef("Btu(tc)/hr", 3414.42576, false));
            enth_list.Add(new HYSYSUOMCoef("MMBtu/hr", .00341214084, false));
            enth_list.Add(new HYSYSUOMCoef("MMBtu(tc)/hr", 0.0034144243199999999, false));
            enth_list.Add(new HYSYSUOMCoef("MMBtu/day", 0.081891380160000002, false));
            enth_list.Add(new HYSYSUOMCoef("MMMBtu/day", 0.000081891380160000003, false));
            enth_list.Add(new HYSYSUOMCoef("hp", 1.3410216, false));
            enth_list.Add(new HYSYSUOMCoef("Mkcal/h", .0008604216, false));

            //WORK
            List<HYSYSUOMCoef> work_list = new List<HYSYSUOMCoef>();
            // Same unit keys and coefficients as ENTH, held in a separate list under its own class
            // key. Editing one of these lists does not change the other.
            work_list.Add(new HYSYSUOMCoef("kJ/h", 3600.0, false));
            work_list.Add(new HYSYSUOMCoef("kJ/min", 60.0, false));
            work_list.Add(new HYSYSUOMCoef("kJ/s", 1.0, true));
            work_list.Add(new HYSYSUOMCoef("MJ/h", 3.6, false));
            work_list.Add(new HYSYSUOMCoef("GJ/h", .0036, false));
            work_list.Add(new HYSYSUOMCoef("kW", 1.0, false));
            work_list.Add(new HYSYSUOMCoef("MW", 0.001, false));
            work_list.Add(new HYSYSUOMCoef("kWh/day", 24.0, false));
            work_list.Add(new HYSYSUOMCoef("MWh/day", 0.024, false));
            work_list.Add(new HYSYSUOMCoef("kcal/h", 860.4216, false));
            work_list.Add(new HYSYSUOMCoef("cal/h", 860421.6, false));
            work_list.Add(new HYSYSUOMCoef("kcal/min", 14.34036, false));
            work_list.Add(new HYSYSUOMCoef("cal/min", 14340.36, false));
            work_list.Add(new HYSYSUOMCoef("kcal/s", 0.239006, false));
            work_list.Add(new HYSYSUOMCoef("cal/s", 239.006, false));
            work_list.Add(new HYSYSUOMCoef("Btu/hr", 3412.14084, false));
            work_list.Add(new HYSYSUOMCoef("Btu/h", 3412.14084, false));
            work_list.Add(new HYSYSUOMCoef("Btu(tc)/hr", 3414.42576, false));
            work_list.Add(new HYSYSUOMCoef("MMBtu/hr", .00341214084, false));
            work_list.Add(new HYSYSUOMCoef("MMBtu(tc)/hr", 0.0034144243199999999, false));
            work_list.Add(new HYSYSUOMCoef("MMBtu/day", 0.081891380160000002, false));
            work_list.Add(new HYSYSUOMCoef("MMMBtu/day", 0.000081891380160000003, false));
            work_list.Add(new HYSYSUOMCoef("hp", 1.3410216, false));
            work_list.Add(new HYSYSUOMCoef("Mkcal/h", .0008604216, false));

            //DUTY
            List<HYSYSUOMCoef> duty_list = new List<HYSYSUOMCoef>();
            // A third list with the ENTH entries. Example: 1 kJ/s to kJ/h is 1 * 3600 / 1.0 =
            // 3600.
            duty_list.Add(new HYSYSUOMCoef("kJ/h", 3600.0, false));
            duty_list.Add(new HYSYSUOMCoef("kJ/min", 60.0, false));
            duty_list.Add(new HYSYSUOMCoef("kJ/s", 1.0, true));
            duty_list.Add(new HYSYSUOMCoef("MJ/h", 3.6, false));
            duty_list.Add(new HYSYSUOMCoef("GJ/h", .0036, false));
            duty_list.Add(new HYSYSUOMCoef("kW", 1.0, false));
            duty_list.Add(new HYSYSUOMCoef("MW", 0.001, false));
            duty_list.Add(new HYSYSUOMCoef("kWh/day", 24.0, false));
            duty_list.Add(new HYSYSUOMCoef("MWh/day", 0.024, false));
            duty_list.Add(new HYSYSUOMCoef("kcal/h", 860.4216, false));
            duty_list.Add(new HYSYSUOMCoef("cal/h", 860421.6, false));
            duty_list.Add(new HYSYSUOMCoef("kcal/min", 14.34036, false));
            duty_list.Add(new HYSYSUOMCoef("cal/min", 14340.36, false));
            duty_list.Add(new HYSYSUOMCoef("kcal/s", 0.239006, false));
            duty_list.Add(new HYSYSUOMCoef("cal/s", 239.006, false));
            duty_list.Add(new HYSYSUOMCoef("Btu/hr", 3412.14084, false));
            duty_list.Add(new HYSYSUOMCoef("Btu/h", 3412.14084, false));
            duty_list.Add(new HYSYSUOMCoef("Btu(tc)/hr", 3414.42576, false));
            duty_list.Add(new HYSYSUOMCoef("MMBtu/hr", .00341214084, false));
            duty_list.Add(new HYSYSUOMCoef("MMBtu(tc)/hr", 0.0034144243199999999, false));
            duty_list.Add(new HYSYSUOMCoef("MMBtu/day", 0.081891380160000002, false));
            duty_list.Add(new HYSYSUOMCoef("MMMBtu/day", 0.000081891380160000003, false));
            duty_list.Add(new HYSYSUOMCoef("hp", 1.3410216, false));
            duty_list.Add(new HYSYSUOMCoef("Mkcal/h", .0008604216, false));

            //CP
            List<HYSYSUOMCoef> cp_list = new List<HYSYSUOMCoef>();
            // kJ/kg-C is the default. The C and K forms of each unit share one coefficient, as do
            // F and R, so converting between those forms returns the value unchanged.
            cp_list.Add(new HYSYSUOMCoef("kJ/g-C", .001, false));
            cp_list.Add(new HYSYSUOMCoef("kJ/g-K", .001, false));
            cp_list.Add(new HYSYSUOMCoef("kJ/kg-C", 1.0, true));
            cp_list.Add(new HYSYSUOMCoef("kJ/kg-K", 1.0, false));
            cp_list.Add(new HYSYSUOMCoef("J/g-C", 1.0, false));
            cp_list.Add(new HYSYSUOMCoef("J/g-K", 1.0, false));
            cp_list.Add(new HYSYSUOMCoef("J/kg-C", 1000.0, false));
            cp_list.Add(new HYSYSUOMCoef("J/kg-K", 1000.0, false));
            cp_list.Add(new HYSYSUOMCoef("kcal/g-C", 0.000239006, false));
            cp_list.Add(new HYSYSUOMCoef("kcal/g-K", 0.000239006, false));
            cp_list.Add(new HYSYSUOMCoef("kcal/kg-C", 0.239006, false));
            cp_list.Add(new HYSYSUOMCoef("kcal/kg-K", 0.239006, false));
            cp_list.Add(new HYSYSUOMCoef("cal/g-C", 0.239006, false));
            cp_list.Add(new HYSYSUOMCoef("cal/g-K", 0.239006, false));
            cp_list.Add(new HYSYSUOMCoef("cal/kg-C", 239.006, false));
            cp_list.Add(new HYSYSUOMCoef("cal/kg-K", 239.006, false));
            cp_list.Add(new HYSYSUOMCoef("Btu/lb-F", 0.2388459, false));
            // Repeats the Btu/lb-F entry just above with the same coefficient. The first match is
            // used, so lookups give the same result.
            cp_list.Add(new HYSYSUOMCoef("Btu/lb-F", 0.2388459, false));
            cp_list.Add(new HYSYSUOMCoef("Btu/lb-R", 0.2388459, false));

            //HTCOEF
            List<HYSYSUOMCoef> htcoef_list = new List<HYSYSUOMCoef>();
            // kJ/s-m2-C is the default. Example: 1 kJ/s-m2-C to W/m2-C is 1 * 1000.0 / 1.0 = 1000.
            htcoef_list.Add(new HYSYSUOMCoef("kJ/h-m2-C", 3600.0, false));
            htcoef_list.Add(new HYSYSUOMCoef("kJ/s-m2-C", 1.0, true));
            htcoef_list.Add(new HYSYSUOMCoef("W/m2-C", 1000.0, false));
            htcoef_list.Add(new HYSYSUOMCoef("Btu/hr-ft2-F", 176.110056, false));
            htcoef_list.Add(new HYSYSUOMCoef("Btu/h-ft2-F", 176.110056, false));
            htcoef_list.Add(new HYSYSUOMCoef("kcal/h-m2-C", 860.4216, false));
            htcoef_list.Add(new HYSYSUOMCoef("cal/s-m2-C", 239.006, false));
            htcoef_list.Add(new HYSYSUOMCoef("cal/s-cm2-C", 0.0239006, false));

            //CONDUCT
            List<HYSYSUOMCoef> conduct_list = new List<HYSYSUOMCoef>();
            // W/m-K is the default. Unit keys are compared upper-cased, so a caller passing
            // kcal/m-hr-C still finds the Kcal/m-hr-C entry.
            conduct_list.Add(new HYSYSUOMCoef("W/m-K", 1.0, true));
            conduct_list.Add(new HYSYSUOMCoef("Btu/hr-ft-F", 0.577789, false));
            conduct_list.Add(new HYSYSUOMCoef("Btu/h-ft-F", 0.577789, false));
            conduct_list.Add(new HYSYSUOMCoef("Kcal/m-hr-C", 0.8604216, false));
            conduct_list.Add(new HYSYSUOMCoef("cal/cm-s-C", 0.00239006, false));

            //VISCOSITY
            List<HYSYSUOMCoef> viscosity_list = new List<HYSYSUOMCoef>();
            // cP is the default. Example: 1 Pa-s to cP is 1 * 1.0 / 1.0E-3 = 1000.
            viscosity_list.Add(new HYSYSUOMCoef("cP", 1.0, true));
            viscosity_list.Add(new HYSYSUOMCoef("mP", 1.0E1, false));
            viscosity_list.Add(new HYSYSUOMCoef("microP", 1.0E4, false));
            viscosity_list.Add(new HYSYSUOMCoef("P", 1.0E-2, false));
            viscosity_list.Add(new HYSYSUOMCoef("Pa-s", 1.0E-3, false));
            viscosity_list.Add(new HYSYSUOMCoef("lbf-s/ft2", 2.0879999999999999E-5, false));
            viscosity_list.Add(new HYSYSUOMCoef("lbm/s-ft", 0.000671969, false));
            viscosity_list.Add(new HYSYSUOMCoef("lbm/h-ft", 2.41909, false));
            viscosity_list.Add(new HYSYSUOMCoef("slug/h-ft", 75.187400000000011E-3, false));
            viscosity_list.Add(new HYSYSUOMCoef("poundals/ft2", 671.97100000000012E-6, false));

            //KVIS
            List<HYSYSUOMCoef> kvis_list = new List<HYSYSUOMCoef>();
            // Only one unit is listed, so only cSt to cSt succeeds, giving (v - 0) * 1.0 / 1.0 + 0
            // = v. Any other key makes the lookup return null, and the input comes back unchanged.
            kvis_list.Add(new HYSYSUOMCoef("cSt", 1.0, true));

            //SURFACE
            List<HYSYSUOMCoef> surface_list = new List<HYSYSUOMCoef>();
            // dyne/cm and dyn/cm are two spellings with coefficient 1.0, so either one is accepted
            // and they convert one to one.
            surface_list.Add(new HYSYSUOMCoef("dyne/cm", 1.0, true));
            surface_list.Add(new HYSYSUOMCoef("dyn/cm", 1.0, false));
            surface_list.Add(new HYSYSUOMCoef("lbf/ft", 6.852179E-5, false));

            //LIQVOL
            List<HYSYSUOMCoef> liqvol_list = new List<HYSYSUOMCoef>();
            // m3 is the default. Example: 1 m3 to L is 1 * 1000.0 / 1.0 = 1000.
            liqvol_list.Add(new HYSYSUOMCoef("m3", 1.0, true));
            liqvol_list.Add(new HYSYSUOMCoef("cm3", 1.0E6, false));
            liqvol_list.Add(new HYSYSUOMCoef("mm3", 1.0E9, false));
            liqvol_list.Add(new HYSYSUOMCoef("L", 1.000000000000000E+3, false));
            liqvol_list.Add(new HYSYSUOMCoef("mL", 1.000000000000000E+6, false));
            liqvol_list.Add(new HYSYSUOMCoef("ft3", 35.31467, false));
            liqvol_list.Add(new HYSYSUOMCoef("in3", 61023.700000000004, false));
            liqvol_list.Add(new HYSYSUOMCoef("gal", 264.17, false));
            liqvol_list.Add(new HYSYSUOMCoef("bbl", 6.2898106000000004, false));

            //VAPVOL
            List<HYSYSUOMCoef> vapvol_list = new List<HYSYSUOMCoef>();
            // A separate list with the same entries as LIQVOL.
            vapvol_list.Add(new HYSYSUOMCoef("m3", 1.0, true));
            vapvol_list.Add(new HYSYSUOMCoef("cm3", 1.0E6, false));
            vapvol_list.Add(new HYSYSUOMCoef("mm3", 1.0E9, false));
            vapvol_list.Add(new HYSYSUOMCoef("L", 1.000000000000000E+3, false));
            vapvol_list.Add(new HYSYSUOMCoef("mL", 1.000000000000000E+6, false));
            vapvol_list.Add(new HYSYSUOMCoef("ft3", 35.31467, false));
            vapvol_list.Add(new HYSYSUOMCoef("in3", 61023.700000000004, false));
            vapvol_list.Add(new HYSYSUOMCoef("gal", 264.17, false));
            vapvol_list.Add(new HYSYSUOMCoef("bbl", 6.2898106000000004, false));

            //SPVOL
            List<HYSYSUOMCoef> spvol_list = new List<HYSYSUOMCoef>();

            //SPVVOL
            List<HYSYSUOMCoef> spvvol_list = new List<HYSYSUOMCoef>();
            // m3/kgmole is the default even though it is listed second. Example: 2 m3/kgmole to
            // ft3/lbmole is 2 * 16.01846 / 1.0 = 32.03692.
            spvvol_list.Add(new HYSYSUOMCoef("m3/gmole", 0.001, false));
            spvvol_list.Add(new HYSYSUOMCoef("m3/kgmole", 1.0, true));
            spvvol_list.Add(new HYSYSUOMCoef("L/gmole", 1.0, false));
            spvvol_list.Add(new HYSYSUOMCoef("cm3/gmole", 1000.0, false));
            spvvol_list.Add(new HYSYSUOMCoef("mL/gmole", 1000.0, false));
            spvvol_list.Add(new HYSYSUOMCoef("kJ/kgmole-kPa", 1.0, false));
            spvvol_list.Add(new HYSYSUOMCoef("kJ/kgmole-atm", 101.325, false));
            spvvol_list.Add(new HYSYSUOMCoef("cal/gmole-atm", 24.217256, false));
            spvvol_list.Add(new HYSYSUOMCoef("ft3/lbmole", 16.01846, false));

            //LDENSITY
            List<HYSYSUOMCoef> ldensity_list = new List<HYSYSUOMCoef>();
            // kg/m3 is the default. Each pair of g/L and kg/m3, and of API_60 and API, shares a
            // coefficient, so converting within a pair returns the value unchanged.
            ldensity_list.Add(new HYSYSUOMCoef("kg/m3", 1.0, true));
            ldensity_list.Add(new HYSYSUOMCoef("g/L", 1.0, false));
            ldensity_list.Add(new HYSYSUOMCoef("g/cm3", 1.0E-3, false));
            ldensity_list.Add(new HYSYSUOMCoef("g/mL", 1.0E-3, false));
            ldensity_list.Add(new HYSYSUOMCoef("lb/ft3", 0.062428, false));
            ldensity_list.Add(new HYSYSUOMCoef("API_60", 141083.78784999999, false));
            ldensity_list.Add(new HYSYSUOMCoef("SG_60/60api", 1.0020161567089098E-003, false));
            ldensity_list.Add(new HYSYSUOMCoef("SG_60/60nbs", 1.0010611247922771E-003, false));
            ldensity_list.Add(new HYSYSUOMCoef("SG_15/4", 1.0E-3, false));
            ldensity_list.Add(new HYSYSUOMCoef("API", 141083.78784999999, false));

            //VDENSITY
            List<HYSYSUOMCoef> vdensity_list = new List<HYSYSUOMCoef>();
            // VDENSITY and XDENSITY repeat the LDENSITY entries under separate class keys.
            vdensity_list.Add(new HYSYSUOMCoef("kg/m3", 1.0, true));
            vdensity_list.Add(new HYSYSUOMCoef("g/L", 1.0, false));
            vdensity_list.Add(new HYSYSUOMCoef("g/cm3", 1.0E-3, false));
            vdensity_list.Add(new HYSYSUOMCoef("g/mL", 1.0E-3, false));
            vdensity_list.Add(new HYSYSUOMCoef("lb/ft3", 0.062428, false));
            vdensity_list.Add(new HYSYSUOMCoef("API_60", 141083.78784999999, false));
            vdensity_list.Add(new HYSYSUOMCoef("SG_60/60api", 1.0020161567089098E-003, false));
            vdensity_list.Add(new HYSYSUOMCoef("SG_60/60nbs", 1.0010611247922771E-003, false));
            vdensity_list.Add(new HYSYSUOMCoef("SG_15/4", 1.0E-3, false));
            vdensity_list.Add(new HYSYSUOMCoef("API", 141083.78784999999, false));

            //XDENSITY
            List<HYSYSUOMCoef> xdensity_list = new List<HYSYSUOMCoef>();
            xdensity_list.Add(new HYSYSUOMCoef("kg/m3", 1.0, true));
            xdensity_list.Add(new HYSYSUOMCoef("g/L", 1.0, false));
            xdensity_list.Add(new HYSYSUOMCoef("g/cm3", 1.0E-3, false));
            xdensity_list.Add(new HYSYSUOMCoef("g/mL", 1.0E-3, false));
            xdensity_list.Add(new HYSYSUOMCoef("lb/ft3", 0.062428, false));
            xdensity_list.Add(new HYSYSUOMCoef("API_60", 141083.78784999999, false));
            xdensity_list.Add(new HYSYSUOMCoef("SG_60/60api", 1.0020161567089098E-003, false));
            xdensity_list.Add(new HYSYSUOMCoef("SG_60/60nbs", 1.0010611247922771E-003, false));
            xdensity_list.Add(new HYSYSUOMCoef("SG_15/4", 1.0E-3, false));
            xdensity_list.Add(new HYSYSUOMCoef("API", 141083.78784999999, false));

            //FOUL
            List<HYSYSUOMCoef> foul_list = new List<HYSYSUOMCoef>();
            // C-m2/kW is the default, listed fifth. Example: 1 C-m2/kW to C-m2/W is 1 * 0.001 /
            // 1.0 = 0.001.
            foul_list.Add(new HYSYSUOMCoef("C-h-m2/J", 2.77778E-7, false));
            foul_list.Add(new HYSYSUOMCoef("C-h-m2/kJ", 0.000277778, false));
            foul_list.Add(new HYSYSUOMCoef("C-h-m2/kcal", 0.00116222, false));
            foul_list.Add(new HYSYSUOMCoef("C-m2/W", 0.001, false));
            foul_list.Add(new HYSYSUOMCoef("C-m2/kW", 1.0, true));
            foul_list.Add(new HYSYSUOMCoef("F-hr-ft2/Btu", 0.00567827, false));
            foul_list.Add(new HYSYSUOMCoef("F-h-ft2/Btu", 0.00567827, false));

            //DTEMP
            List<HYSYSUOMCoef> dtemp_list = new List<HYSYSUOMCoef>();
            // Unlike TEMP, DTEMP goes through the coefficient formula with zero offsets, so a
            // difference is scaled without being shifted. Example: 10 C becomes 10 * 1.8 / 1.0 =
            // 18 F, and 10 K becomes 10 C.
            dtemp_list.Add(new HYSYSUOMCoef("C", 1.0, true));
            dtemp_list.Add(new HYSYSUOMCoef("K", 1.0, false));
            dtemp_list.Add(new HYSYSUOMCoef("F", 1.8, false));
            dtemp_list.Add(new HYSYSUOMCoef("R", 1.8, false));

            //DPRES
            List<HYSYSUOMCoef> dpres_list = new List<HYSYSUOMCoef>();
            // DPRES has no gauge units, and GetOffSetValue gives offsets only for the PRES class,
            // so every DPRES conversion is a pure ratio. This list has psi where PRES has psia.
            dpres_list.Add(new HYSYSUOMCoef("kPa", 1.0, true));
            dpres_list.Add(new HYSYSUOMCoef("MPa", .001, false));
            dpres_list.Add(new HYSYSUOMCoef("kg/m-s2", 1000.0, false));
            dpres_list.Add(new HYSYSUOMCoef("bar", .01, false));
            dpres_list.Add(new HYSYSUOMCoef("mbar", 10, false));
            dpres_list.Add(new HYSYSUOMCoef("N/m2", 1000.0, false));
            dpres_list.Add(new HYSYSUOMCoef("atm", 0.009869233, false));
            dpres_list.Add(new HYSYSUOMCoef("at", 0.01019716, false));
            dpres_list.Add(new HYSYSUOMCoef("kg/cm2", 0.01019716, false));
            dpres_list.Add(new HYSYSUOMCoef("psi", 0.1450377, false));
            dpres_list.Add(new HYSYSUOMCoef("lbf/ft2", 20.88543, false));
            dpres_list.Add(new HYSYSUOMCoef("torr", 7.500615, false));
            dpres_list.Add(new HYSYSUOMCoef("mmHg(0C)", 7.500615, false));
            dpres_list.Add(new HYSYSUOMCoef("inHg(32F)", 0.2952992, false));
            dpres_list.Add(new HYSYSUOMCoef("inHg(60F)", 0.296134, false));
            dpres_list.Add(new HYSYSUOMCoef("cmH2O(4C)", 10.19744, false));
            dpres_list.Add(new HYSYSUOMCoef("inH2O(60F)", 4.0186469999999993, false));

            //DIPO
            List<HYSYSUOMCoef> dipo_list = new List<HYSYSUOMCoef>();
            // Debye is the default. Example: 1 Debye to coulomb meter is 1 * 3.335641E-30 / 1.0 =
            // 3.335641E-30.
            dipo_list.Add(new HYSYSUOMCoef("Debye", 1.0, true));
            dipo_list.Add(new HYSYSUOMCoef("coulomb meter", 3.335641E-30, false));

            //FRACTION
            List<HYSYSUOMCoef> fraction_list = new List<HYSYSUOMCoef>();
            // % is the default. Example: 25 % to fract. is 25 * 0.01 = 0.25, and 25 % to ppm is 25
            // * 10000 = 250000.
            fraction_list.Add(new HYSYSUOMCoef("%", 1.0, true));
            fraction_list.Add(new HYSYSUOMCoef("fract.", .01, false));
            fraction_list.Add(new HYSYSUOMCoef("ppm", 10000.0, false));

            //AREA
            List<HYSYSUOMCoef> area_list = new List<HYSYSUOMCoef>();
            // m2 is the default. Example: 1 m2 to cm2 is 10000.
            area_list.Add(new HYSYSUOMCoef("m2", 1.0, true));
            area_list.Add(new HYSYSUOMCoef("cm2", 10000.0, false));
            area_list.Add(new HYSYSUOMCoef("mm2", 1.0E6, false));
            area_list.Add(new HYSYSUOMCoef("ft2", 10.763909999999999, false));
            area_list.Add(new HYSYSUOMCoef("in2", 1550.0, false));

            //WRATE
            List<HYSYSUOMCoef> wrate_list = new List<HYSYSUOMCoef>();
            // kg/s is the default, listed third. Example: 1 kg/s to kg/h is 3600, and 7200 kg/h
            // back to kg/s is 7200 * 1.0 / 3600 = 2.
            wrate_list.Add(new HYSYSUOMCoef("kg/h", 3600.0, false));
            wrate_list.Add(new HYSYSUOMCoef("kg/min", 60.0, false));
            wrate_list.Add(new HYSYSUOMCoef("kg/s", 1.0, true));
            wrate_list.Add(new HYSYSUOMCoef("kg/d", 86400.0, false));
            wrate_list.Add(new HYSYSUOMCoef("tonne/d", 0.0864E3, false));
            wrate_list.Add(new HYSYSUOMCoef("tonne/h", 3.6E0, false));
            wrate_list.Add(new HYSYSUOMCoef("g/h", 3.6E6, false));
            wrate_list.Add(new HYSYSUOMCoef("g/min", 0.06E6, false));
            wrate_list.Add(new HYSYSUOMCoef("g/s", 1.0000E3, false));
            wrate_list.Add(new HYSYSUOMCoef("lb/hr", 7936.5600000000004, false));
            wrate_list.Add(new HYSYSUOMCoef("Mlb/hr", 7.9365599999999994, false));
            wrate_list.Add(new HYSYSUOMCoef("Mlb/day", 190.47743999999999, false));
            wrate_list.Add(new HYSYSUOMCoef("MMlb/day", .19047743999999997, false));
            wrate_list.Add(new HYSYSUOMCoef("lb/day", 1.9047934800000002E5, false));
            wrate_list.Add(new HYSYSUOMCoef("klb/day", 190.479348, false));
            wrate_list.Add(new HYSYSUOMCoef("tn(short)/h", 3.9682799999999996, false));
            wrate_list.Add(new HYSYSUOMCoef("tn(short)/d", 95.239673999999994, false));
            wrate_list.Add(new HYSYSUOMCoef("tn(long)/h", 3.5431416E+000, false));
            wrate_list.Add(new HYSYSUOMCoef("tn(long)/d", 85.0353984, false));
            wrate_list.Add(new HYSYSUOMCoef("kilo ton(short)/d", 9.5239673999999902E-002, false));
            wrate_list.Add(new HYSYSUOMCoef("kilo ton(long)/d", 0.0850353984E+000, false));

            //MRATE
            List<HYSYSUOMCoef> mrate_list = new List<HYSYSUOMCoef>();
            // kgmole/s is the default. The pairs lbmole/hr and lbmole/h, and kscfd and MSCFD, each
            // share a coefficient, so converting within a pair returns the value unchanged.
            mrate_list.Add(new HYSYSUOMCoef("kgmole/h", 3600.0, false));
            mrate_list.Add(new HYSYSUOMCoef("kgmole/min", 60.0, false));
            mrate_list.Add(new HYSYSUOMCoef("kgmole/s", 1.0, true));
            mrate_list.Add(new HYSYSUOMCoef("m3/h_(gas)", 85119.9696, false));
            mrate_list.Add(new HYSYSUOMCoef("m3/d_(gas)", 2.042879292E6, false));
            mrate_list.Add(new HYSYSUOMCoef("Nm3/h(gas)", 80690.4, false));
            mrate_list.Add(new HYSYSUOMCoef("Nm3/d(gas)", 1.9365696E6, false));
            mrate_list.Add(new HYSYSUOMCoef("gmole/h", 3600000.0000000000, false));
            mrate_list.Add(new HYSYSUOMCoef("gmole/min", 60000.0000000000, false));
            mrate_list.Add(new HYSYSUOMCoef("gmole/s", 1000.0, false));
            mrate_list.Add(new HYSYSUOMCoef("lbmole/hr", 7936.5599999999995, false));
            mrate_list.Add(new HYSYSUOMCoef("lbmole/h", 7936.5599999999995, false));
            mrate_list.Add(new HYSYSUOMCoef("MMSCFH", 3.0116196, false));
            mrate_list.Add(new HYSYSUOMCoef("MMSCFD", 72.2788776, false));
            mrate_list.Add(new HYSYSUOMCoef("kscfd", 72278.8776, false));
            mrate_list.Add(new HYSYSUOMCoef("MSCFD", 72278.8776, false));
            mrate_list.Add(new HYSYSUOMCoef("MSCFH", 3011.6196, false));
            mrate_list.Add(new HYSYSUOMCoef("scfd", 7.22788776E7, false));

            //VRATE
            List<HYSYSUOMCoef> vrate_list = new List<HYSYSUOMCoef>();
            // m3/s is the default. Several coefficients below are written as a per-second factor
            // times the seconds in a period, for example L/h as 1000.0 * 3600 = 3.6E6 for one
            // m3/s.
            vrate_list.Add(new HYSYSUOMCoef("m3/h", 3600.0, false));
            vrate_list.Add(new HYSYSUOMCoef("m3/min", 60, false));
            vrate_list.Add(new HYSYSUOMCoef("m3/s", 1.0, true));
            vrate_list.Add(new HYSYSUOMCoef("m3/d", 86400.0, false));
            vrate_list.Add(new HYSYSUOMCoef("L/h", 1000.0 * 3600, false));
            vrate_list.Add(new HYSYSUOMCoef("L/d", 1000.0 * 86400, false));
            vrate_list.Add(new HYSYSUOMCoef("L/min", 1000.0 * 60, false));
            vrate_list.Add(new HYSYSUOMCoef("L/s", 1000.0, false));
            vrate_list.Add(new HYSYSUOMCoef("mL/h", 1.0E6 * 3600, false));
            vrate_list.Add(new HYSYSUOMCoef("mL/min", 1.0E6 * 60, false));
            vrate_list.Add(new HYSYSUOMCoef("mL/s", 1.0E6, false));
            vrate_list.Add(new HYSYSUOMCoef("cm3/h", 1.0E6 * 3600, false));
            vrate_list.Add(new HYSYSUOMCoef("cm3/min", 1.0E6 * 60, false));
            vrate_list.Add(new HYSYSUOMCoef("cm3/s", 1.0E6, false));
            vrate_list.Add(new HYSYSUOMCoef("barrel/day", 543438.71999999997, false));
            vrate_list.Add(new HYSYSUOMCoef("kbpd", 543.43871999999997, false));
            vrate_list.Add(new HYSYSUOMCoef("barrel/hr", 22643.280000000002, false));
            vrate_list.Add(new HYSYSUOMCoef("Mgal/day", 22824.25, false));
            vrate_list.Add(new HYSYSUOMCoef("MMgal/day", 22.82425, false));
            vrate_list.Add(new HYSYSUOMCoef("USGPM", 15850.296, false));
            vrate_list.Add(new HYSYSUOMCoef("USGPH", 951019.2, false));
            vrate_list.Add(new HYSYSUOMCoef("ft3/hr", 127132.812, false));
            vrate_list.Add(new HYSYSUOMCoef("ft3/day", 3.05118756E6, false));
            vrate_list.Add(new HYSYSUOMCoef("ft3/d", 3.05118756E6, false));


            //HXCFG
            List<HYSYSUOMCoef> hxcfg_list = new List<HYSYSUOMCoef>();
            // kJ/C-s is the default. Example: 1 kJ/C-s to W/C is 1000.
            hxcfg_list.Add(new HYSYSUOMCoef("kJ/C-h", 3600.0, false));
            hxcfg_list.Add(new HYSYSUOMCoef("kJ/C-s", 1.0, true));
            hxcfg_list.Add(new HYSYSUOMCoef("W/C", 1000.0, false));
            hxcfg_list.Add(new HYSYSUOMCoef("Btu/F-hr", 1895.63364, false));
            hxcfg_list.Add(new HYSYSUOMCoef("Btu/F-h", 1895.63364, false));
            hxcfg_list.Add(new HYSYSUOMCoef("kcal/C-h", 860.4216, false));

            //HVAL
            List<HYSYSUOMCoef> hval_list = new List<HYSYSUOMCoef>();
            // MJ/m3 is the default. Example: 2 MJ/m3 to Mkcal/m3 is 2 * 2.3884589662749591E-4,
            // about 4.777E-4.
            hval_list.Add(new HYSYSUOMCoef("MJ/m3", 1.0, true));
            hval_list.Add(new HYSYSUOMCoef("Mkcal/m3", 2.3884589662749591E-4, false));
            hval_list.Add(new HYSYSUOMCoef("MMBtu/gal", 3.5878780963109816E-6, false));
            hval_list.Add(new HYSYSUOMCoef("MMBtu/Impgal", 4.3088619324851724E-6, false));
            hval_list.Add(new HYSYSUOMCoef("MMBtu/bbl", 15.069088004506150E-5, false));



            //Add List and List Key into HYSYSUOM
            HYSYSUOM.Add("TEMP", temp_list);
            // The strings registered here are the keys that Common.UOM.GetUnitClassKey must return
            // for a class to be found. Any other key makes GetDefault and GetUnitCoefficient
            // return null.
            HYSYSUOM.Add("PRES", pres_list);
            HYSYSUOM.Add("WT", wt_list);
            HYSYSUOM.Add("TIME", time_list);
            HYSYSUOM.Add("LENGTH", length_list);
            HYSYSUOM.Add("FLENGTH", flength_list);
            HYSYSUOM.Add("VELO", velo_list);
            HYSYSUOM.Add("ENERGY", energy_list);
            HYSYSUOM.Add("ENTH", enth_list);
            HYSYSUOM.Add("WORK", work_list);
            HYSYSUOM.Add("DUTY", duty_list);
            HYSYSUOM.Add("CP", cp_list);
            HYSYSUOM.Add("HTCOEF", htcoef_list);
            HYSYSUOM.Add("CONDUCT", conduct_list);
            HYSYSUOM.Add("VISCOSITY", viscosity_list);
            HYSYSUOM.Add("KVIS", kvis_list);
            HYSYSUOM.Add("SURFACE", surface_list);
            HYSYSUOM.Add("LIQVOL", liqvol_list);
            HYSYSUOM.Add("VAPVOL", vapvol_list);
            // The SPVOL list is registered empty. GetDefault finds no flagged entry and returns
            // null for it, and every coefficient lookup fails, so SPVOL conversions return the
            // input unchanged.
            HYSYSUOM.Add("SPVOL", spvol_list);
            HYSYSUOM.Add("SPVVOL", spvvol_list);
            HYSYSUOM.Add("LDENSITY", ldensity_list);
            HYSYSUOM.Add("VDENSITY", vdensity_list);
            HYSYSUOM.Add("XDENSITY", xdensity_list);
            HYSYSUOM.Add("FOUL", foul_list);
            // DTEMP is registered as a class of its own, so GetConvertedValue, which sends only
            // the TEMP enum value to GetTempConvertedValue, converts it through coefficients.
            HYSYSUOM.Add("DTEMP", dtemp_list);
            HYSYSUOM.Add("DPRES", dpres_list);
            HYSYSUOM.Add("DIPO", dipo_list);
            HYSYSUOM.Add("FRACTION", fraction_list);
            HYSYSUOM.Add("AREA", area_list);
            HYSYSUOM.Add("WRATE", wrate_list);
            HYSYSUOM.Add("MRATE", mrate_list);
            HYSYSUOM.Add("VRATE", vrate_list);
            HYSYSUOM.Add("HXCFG", hxcfg_list);
            HYSYSUOM.Add("HVAL", hval_list);
        }

        /// <summary>
        /// The set PRESSURE Offset function is called whenever the class is initialized
        /// The Offset variable is getting populated. This function call is independent from the constructor order
        /// made by the program due to the pass in the variable HYSYSPressureOffsetDic
        /// </summary>           	   
        public static void SetPressurOffSet()
        {
            // Each call replaces the table, so calling this public method again resets every
            // offset to the values below. Under the ignore-case comparer, two keys differing only
            // in case would collide and make Add throw.
            HYSYSPressureOffsetDic = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            // The absolute units get an offset of 0, the same result GetOffSetValue would give if
            // they were left out.
            HYSYSPressureOffsetDic.Add("kPa", 0.0);
            HYSYSPressureOffsetDic.Add("MPa", 0.0);
            HYSYSPressureOffsetDic.Add("kg/m-s2", 0.0);
            HYSYSPressureOffsetDic.Add("bar", 0.0);
            HYSYSPressureOffsetDic.Add("mbar", 0.0);
            HYSYSPressureOffsetDic.Add("N/m2", 0.0);
            HYSYSPressureOffsetDic.Add("atm", 0.0);
            HYSYSPressureOffsetDic.Add("at", 0.0);
            HYSYSPressureOffsetDic.Add("kg/cm2", 0.0);
            HYSYSPressureOffsetDic.Add("psia", 0.0);
            HYSYSPressureOffsetDic.Add("lbf/ft2", 0.0);
            HYSYSPressureOffsetDic.Add("torr", 0.0);
            HYSYSPressureOffsetDic.Add("mmHg(0C)", 0.0);
            HYSYSPressureOffsetDic.Add("inHg(32F)", 0.0);
            HYSYSPressureOffsetDic.Add("inHg(60F)", 0.0);
            HYSYSPressureOffsetDic.Add("cmH2O(4C)", 0.0);
            HYSYSPressureOffsetDic.Add("inH2O(60F)", 0.0);

            // Gauge offsets are negative and are expressed in their own unit. GetConvertedValue
            // subtracts the source offset before scaling and adds the destination offset after.
            // Example: 1 bar_g to bar is (1 - (-1.01325)) * 0.01 / 0.01 + 0 = 2.01325.
            HYSYSPressureOffsetDic.Add("kPag", -1.01325E2);
            HYSYSPressureOffsetDic.Add("MPag", -1.01325E-1);
            HYSYSPressureOffsetDic.Add("bar_g", -1.01325E+0);
            HYSYSPressureOffsetDic.Add("mbar_g", -1.01325E3);
            HYSYSPressureOffsetDic.Add("N/m2_g", -1.01325E5);
            HYSYSPressureOffsetDic.Add("atm_g", -1.0);
            HYSYSPressureOffsetDic.Add("ate", -1.0332270000E+000);
            HYSYSPressureOffsetDic.Add("kg/cm2_g", -1.0332270000E+000);
            HYSYSPressureOffsetDic.Add("psig", -14.696);
            HYSYSPressureOffsetDic.Add("lbf/ft2_g", -2116.216);
            HYSYSPressureOffsetDic.Add("torr_g", -7.600000000E+002);
            HYSYSPressureOffsetDic.Add("mmHg(0C)_g", -7.600000000E+002);
            HYSYSPressureOffsetDic.Add("inHg(32F)_g", -2.9921189999999994E+001);
            HYSYSPressureOffsetDic.Add("inHg(60F)_g", -3.0000570000000003E+001);
            HYSYSPressureOffsetDic.Add("cmH2O(4C)_g", -1.0332559999999999E+003);
            HYSYSPressureOffsetDic.Add("inH2O(60F)_g", -407.1894);
        }

        /// <summary>
        /// Returns a default Unit for the given unit class.        
        /// </summary>
        /// <param name="unitClass"></param>
        /// <returns>This is required because some unit classes may have multiple defaults depending on rate type. If there is only one entry in the hash table
        /// then this parameter can be left out. e.g. GetDefault(UnitClassEnum, "")</returns>
        public static Common.DoubleValue GetDefault(Common.UnitClassEnum unitClass, string rateType)
        {
            // The rate type is used only to build the class key, so which list is read depends on
            // how Common.UOM.GetUnitClassKey maps the class and rate type.
            string unitClassKey = Common.UOM.GetUnitClassKey(unitClass, rateType);
            // A null HYSYSUOM, for instance after a caller sets the public property to null, or an
            // unknown class key yields null rather than an exception.
            if (HYSYSUOM == null || !HYSYSUOM.ContainsKey(unitClassKey))
                return null;

            Common.DoubleValue du = null;

            // Returns the first entry flagged as default. The Value of the result is that entry's
            // coefficient, 1.0 for every default in these tables, and not a measured quantity. A
            // list with no flagged entry, such as SPVOL, leaves du null.
            foreach (HYSYSUOMCoef coeff in HYSYSUOM[unitClassKey])
            {
                if (coeff.IsDefault)
                {
                    du = new Common.DoubleValue(coeff.UnitKey, coeff.Coefficient);
                    break;
                }

            }
            return du;
        }

        /// <summary>
        /// Returns a default unit for the given unit class.
        /// </summary>
        /// <param name="unitClass"></param>
        /// <returns></returns>
        public static Common.DoubleValue GetDefault(Common.UnitClassEnum unitClass)
        {
            // Uses an empty rate type for classes with a single list.
            return GetDefault(unitClass, string.Empty);
        }

        /// <summary>
        /// Returns a unit coefficient for a given unit. 
        ///    
        /// </summary>
        /// <param name="unitClass"></param>
        /// <param name="unitKey"></param>
        /// <param name="offsetValue"></param>
        /// <returns></returns>
        public static Common.DoubleValue GetUnitCoefficient(Common.UnitClassEnum unitClass, string unitKey, string rateType, out double offsetValue)
        {
            // Set before any early return, as an out parameter must be, so a failed class lookup
            // reports an offset of 0.
            offsetValue = 0.0;
            string unitClassKey = Common.UOM.GetUnitClassKey(unitClass, rateType);
            if (HYSYSUOM == null || !HYSYSUOM.ContainsKey(unitClassKey))
            {
                return null;
            }

            // The offset is read from the enum class before the unit is searched. It can therefore
            // be non-zero even when the unit is not found and null is returned; GetConvertedValue
            // then returns its input without using it. For PRES, a null unitKey throws here at
            // Trim.
            offsetValue = GetOffSetValue(unitClass, unitKey);
            Common.DoubleValue du = null;
            foreach (HYSYSUOMCoef coeff in HYSYSUOM[unitClassKey])
            {
                // Both sides are upper-cased and trimmed, so " psig " matches psig. unitKey is
                // dereferenced on every pass, so it must not be null when the list has entries.
                // The loop stops at the first match.
                if (coeff.UnitKey.ToUpper().Trim() == unitKey.ToUpper().Trim())
                {
                    // The returned Unit is the stored spelling, trimmed, not the caller's text.
                    // Its Value is the coefficient, not a converted quantity.
                    du = new Common.DoubleValue(coeff.UnitKey.Trim(), coeff.Coefficient);
                    break;
                }
            }
            return du;
        }

        public static Common.DoubleValue GetUnitCoefficient(Common.UnitClassEnum unitClass, string unitKey, out double offsetValue)
        {
            // Uses an empty rate type when the class has a single list.
            return GetUnitCoefficient(unitClass, unitKey, string.Empty, out offsetValue);
        }

        /// <summary>
        /// The GetOffSetValue function always get call within the GetUnitCoefficient or an external call. This
        /// function simply get the Offset based on the class type (only PRES has a Offset)
        /// </summary>
        /// <param name="unitClass"></param>
        /// <param name="unitKey"></param>
        /// <returns></returns>
        private static double GetOffSetValue(Common.UnitClassEnum unitClass, string unitKey)
        {
            // Every class other than PRES, DPRES included, gets 0, even for a key spelled like a
            // gauge unit.
            double offsetValue = 0;

            // Tests the enum value, not the class key, so the result does not depend on the rate
            // type.
            if (unitClass == Common.UnitClassEnum.PRES)
            {
                // Like the coefficient lookup, this one trims and ignores case.
                if (HYSYSPressureOffsetDic.ContainsKey(unitKey.Trim()))
                    offsetValue = HYSYSPressureOffsetDic[unitKey.Trim()];
            }
            // A PRES key missing from the offset table, including one not in the PRES list at all,
            // also gives 0.
            return offsetValue;
        }
        /// <summary>
        /// This function get the converted value when its converting from Source to Destination 
        /// using the Default Value. It returns a converted value in destination value
        /// </summary>
        /// <param name="unitClass"></param>
        /// <param name="val"></param>
        /// <param name="destinationUnitKey"></param>
        /// <returns></returns>
        public static Common.DoubleValue GetConvertedValue(Common.UnitClassEnum unitClass, Common.DoubleValue val, string destinationUnitKey, string rateType)
        {
            // On any missing input the caller gets back the same val object, still holding its
            // source unit, rather than a new value.
            if (HYSYSUOM == null || val == null || string.IsNullOrEmpty(val.Unit) || string.IsNullOrEmpty(destinationUnitKey))
                return val;

            double sourceOffSetValue;

            // Source Value
            Common.DoubleValue sourceCoef = GetUnitCoefficient(unitClass, val.Unit, rateType, out sourceOffSetValue);
            double destinationOffSetValue;

            // Destination
            Common.DoubleValue destinationCoef = GetUnitCoefficient(unitClass, destinationUnitKey, rateType, out destinationOffSetValue);
            // If either unit is not in the class's list, val is returned as it is. For TEMP this
            // check is what rejects unknown keys, since GetTempConvertedValue would only pass them
            // through.
            if (sourceCoef == null || destinationCoef == null)
                return val;

            // A new object is built for the result, so the caller's val is left unchanged on
            // success.
            Common.DoubleValue convertedValue = new Common.DoubleValue();

            // The result carries the caller's destination key as given, untrimmed and in the
            // caller's case, not the stored spelling from the lookup.
            convertedValue.Unit = destinationUnitKey;

            // TEMP needs fixed shifts that the offset table does not hold, so it uses explicit
            // formulas. The coefficients looked up above serve here only as an existence check.
            if (unitClass == Common.UnitClassEnum.TEMP)
            {
                convertedValue.Value = GetTempConvertedValue(val.Value, val.Unit, destinationUnitKey);
            }
            else
            {
                //  <sourceValue> <destinationValue>
                //  -10           -10                 |
                //  0             0                   |  0 kPag
                // 101.325        0                   |  0 kPa
                //  ...           ...                 |
                //  val.Value     convertedValue.Value|
                convertedValue.Value = ((val.Value - sourceOffSetValue) * destinationCoef.Value / sourceCoef.Value + destinationOffSetValue);
            }

            // The result's Value is in destination units. For non-TEMP classes it is always the
            // ratio formula, with offsets that are 0 outside PRES.
            return convertedValue;
        }
        /// <summary>
        /// Converting temperature units
        /// </summary>    
        public static double GetTempConvertedValue(double valuein, string sourceUnitKey, string destinationUnitKey)
        {
            // Starts as the input, so any pair the branches below do not handle returns the input
            // unchanged.
            double value = valuein;
            // A null or empty key on either side returns the input with no conversion.
            if (string.IsNullOrEmpty(sourceUnitKey) || string.IsNullOrEmpty(destinationUnitKey))
            {
                return valuein;
            }

            // The unit keys are compared upper-cased and trimmed, as the coefficient lookup matches
            // them. A pair not listed below, including identical units, falls through and returns
            // the input value unchanged.
            sourceUnitKey = sourceUnitKey.ToUpper().Trim();
            destinationUnitKey = destinationUnitKey.ToUpper().Trim();
            // Example: 491.67 R to C is (491.67 - 491.67) * 5 / 9 = 0.
            if (sourceUnitKey == "R" && destinationUnitKey == "C")
            {
                value = (valuein - 491.67) * 5.0 / 9.0;//unit class TEMP
            }
            else if (sourceUnitKey == "R" && destinationUnitKey == "F")
            {
                // Example: 671.67 R to F is 671.67 - 459.67 = 212.
                value = (valuein - 459.67);//unit class TEMP
            }
            else if (sourceUnitKey == "R" && destinationUnitKey == "K")
            {
                // A pure scale, since both scales start at the same zero. Example: 491.67 R to K
                // is 273.15.
                value = valuein * 5.0 / 9.0;//unit class TEMP
            }
            else if (sourceUnitKey == "C" && destinationUnitKey == "R")
            {
                // Example: 100 C to R is 100 * 1.8 + 491.67 = 671.67.
                value = valuein * 1.8 + 491.67;//unit class TEMP
            }
            else if (sourceUnitKey == "C" && destinationUnitKey == "F")
            {
                // Example: 100 C to F is 100 * 1.8 + 32 = 212.
                value = valuein * 1.8 + 32.0;//unit class TEMP
            }
            else if (sourceUnitKey == "C" && destinationUnitKey == "K")
            {
                // Example: 0 C to K is 273.15.
                value = valuein + 273.15;//unit class TEMP
            }
            else if (sourceUnitKey == "F" && destinationUnitKey == "R")
            {
                // Example: 32 F to R is 491.67.
                value = valuein + 459.67;//unit class TEMP
            }
            else if (sourceUnitKey == "F" && destinationUnitKey == "C")
            {
                // Example: 212 F to C is (212 - 32) * 5 / 9 = 100.
                value = (valuein - 32.0) * 5.0 / 9.0;//unit class TEMP
            }
            else if (sourceUnitKey == "F" && destinationUnitKey == "K")
            {
                // Example: 32 F to K is (32 + 459.67) * 5 / 9 = 273.15.
                value = (valuein + 459.67) * 5.0 / 9.0;//unit class TEMP
            }
            else if (sourceUnitKey == "K" && destinationUnitKey == "C")
            {

                // Example: 300 K to C is 300 - 273.15 = 26.85.
                value = valuein - 273.15;//unit class TEMP
            }
            else if (sourceUnitKey == "K" && destinationUnitKey == "R")
            {
                // Example: 273.15 K to R is 273.15 * 1.8 = 491.67.
                value = valuein * 1.8;//unit class TEMP
            }
            else if (sourceUnitKey == "K" && destinationUnitKey == "F")
            {
                // Example: 273.15 K to F is 273.15 * 1.8 - 459.67 = 32.
                value = valuein * 1.8 - 459.67;//unit class TEMP
            }

            // Identical source and destination keys, such as C to C, match no branch and return
            // the input unchanged.
            return value;
        }

        public static Common.DoubleValue GetConvertedValue(Common.UnitClassEnum unitClass, Common.DoubleValue val, string destinationUnitKey)
        {
            // Uses an empty rate type when the class has a single list.
            return GetConvertedValue(unitClass, val, destinationUnitKey, string.Empty);
        }
        /// <summary>
        /// This function will grab the Destination Unit Key where there is the GetDefault function that
        /// will actually grab the default value from the dictionary. 
        /// </summary>
        public static Common.DoubleValue GetConvertedValueToDefaultKey(Common.UnitClassEnum unitClass, Common.DoubleValue val)
        {
            // GetDefault returns null for a class with no table or no default entry. The destination
            // key is then null, so the caller's value comes back unconverted, as for an unknown
            // unit. The rate type is always empty here.
            return GetConvertedValue(unitClass, val, GetDefault(unitClass)?.Unit);
        }

        /// <summary>
        /// Wraps the raw number with its source unit, in the (unit, value) order used by
        /// GetDefault, then converts with an empty rate type. On a failed lookup the caller gets
        /// back this new wrapper holding the source unit.
        /// </summary>
        public static Common.DoubleValue GetConvertedValue(Common.UnitClassEnum unitClass, double val, string sourceUnitKey, string destinationUnitKey)
        {
            return GetConvertedValue(unitClass, new Common.DoubleValue(sourceUnitKey, val), destinationUnitKey, string.Empty);
        }
    }
}
