/*
 * Checks HYSYSUOMMap: temperature converted by formula, gauge pressure offsets both ways, the
 * table that rate type selects for RATE, conversion to a class default, unit names matched
 * whatever their case and surrounding spaces, and the caller's own object returned when a unit
 * cannot be converted.
 */
using Common;
using P2DataMapResult;
using Xunit;

namespace P2DataMapResult.Tests
{
    public class UnitConversionTests
    {
        [Fact]
        public void ConvertsTemperatureByFormula()
        {
            Assert.Equal(212.0, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.TEMP, 100.0, "C", "F").Value, 9);
            // 32 F is 0 C, and adding 273.15 gives K; the third argument is the precision in
            // decimal places.
            Assert.Equal(273.15, HYSYSUOMMap.GetTempConvertedValue(32.0, "F", "K"), 9);
        }

        [Fact]
        public void ConvertsGaugePressureBothWays()
        {
            // 0 psig is one atmosphere, 101.325 kPa, and 101.325 kPa comes back to 0 psig, within
            // 0.001.
            Assert.Equal(101.325, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.PRES, 0.0, "psig", "kPa").Value, 0.001);
            Assert.Equal(0.0, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.PRES, 101.325, "kPa", "psig").Value, 0.001);
        }

        [Fact]
        public void TemperatureDifferenceTakesNoZeroShift()
        {
            // A difference of 10 C is 10 × 1.8 = 18 F, with no 32 added.
            Assert.Equal(18.0, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.DTEMP, 10.0, "C", "F").Value, 9);
        }

        [Fact]
        public void RateTypeChoosesTheRateTable()
        {
            // WT selects the WRATE table: 2 kg/s × 3600 = 7200 kg/h, and the result carries the
            // target unit.
            DoubleValue mass = HYSYSUOMMap.GetConvertedValue(UnitClassEnum.RATE, new DoubleValue("kg/s", 2.0), "kg/h", "WT");
            Assert.Equal(7200.0, mass.Value, 9);
            Assert.Equal("kg/h", mass.Unit);
            Assert.Equal(3600.0, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.RATE, new DoubleValue("m3/s", 1.0), "m3/h", "LV").Value, 9);
            // GV shares the molar table, whose default is kgmole/s; the unknown rate type XX finds
            // no table and gives null.
            Assert.Equal("kgmole/s", HYSYSUOMMap.GetDefault(UnitClassEnum.RATE, "GV").Unit);
            Assert.Null(HYSYSUOMMap.GetDefault(UnitClassEnum.RATE, "XX"));
        }

        [Fact]
        public void ConvertsToTheClassDefault()
        {
            // 4.4092 lb comes out as 2 kg, and the result takes WT's default unit, kg.
            DoubleValue kg = HYSYSUOMMap.GetConvertedValueToDefaultKey(UnitClassEnum.WT, new DoubleValue("lb", 4.4092));
            Assert.Equal("kg", kg.Unit);
            Assert.Equal(2.0, kg.Value, 9);
        }

        [Fact]
        public void MatchesUnitsWhateverTheirCaseAndSpaces()
        {
            // The Unit returned is the table's spelling psia, not the input; gauge offset is zero,
            // and 10 kPa × 0.1450377 gives 1.450377 psia.
            DoubleValue coefficient = HYSYSUOMMap.GetUnitCoefficient(UnitClassEnum.PRES, " PSIA ", out double offset);
            Assert.Equal("psia", coefficient.Unit);
            Assert.Equal(0.1450377, coefficient.Value);
            Assert.Equal(0.0, offset);
            Assert.Equal(1.450377, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.PRES, 10.0, "KPA ", "psia").Value, 9);
            // kpag is kPa gauge, so 0 kpag is 101.325 kPa absolute.
            Assert.Equal(101.325, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.PRES, 0.0, "kpag", "kPa").Value, 0.001);
            Assert.Equal(212.0, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.TEMP, 100.0, "c", " F ").Value, 9);
        }

        [Fact]
        public void ReturnsTheCallersValueWhenAUnitIsUnknownOrEmpty()
        {
            // An unknown source unit, an empty one, an unknown target, and a class with no default
            // unit each return the very same object, unconverted.
            DoubleValue unknown = new DoubleValue("furlong", 1.0);
            Assert.Same(unknown, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.LENGTH, unknown, "m"));
            DoubleValue empty = new DoubleValue(string.Empty, 1.0);
            Assert.Same(empty, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.LENGTH, empty, "m"));
            DoubleValue metres = new DoubleValue("m", 1.0);
            Assert.Same(metres, HYSYSUOMMap.GetConvertedValue(UnitClassEnum.LENGTH, metres, "furlong"));
            DoubleValue noDefault = new DoubleValue("m3/kg", 1.0);
            Assert.Same(noDefault, HYSYSUOMMap.GetConvertedValueToDefaultKey(UnitClassEnum.SPVOL, noDefault));
        }
    }
}
