/*
 * Checks the static keyword tables: thermo keywords looked up within a section, the SRK variant
 * and activity model lists, and assay property codes with their qualifier, HYSYS key and default
 * unit.
 */
using System.Collections.Generic;
using P2DataMapResult;
using Xunit;

namespace P2DataMapResult.Tests
{
    public class KeywordMapTests
    {
        [Fact]
        public void MapsThermoKeywordsBySection()
        {
            Assert.Equal("GSD", P2ToHYSYSThomoMap.GetHysysPropertyKey("SYSTEM", "GS"));
            Assert.Equal("Steam84Pkg", P2ToHYSYSThomoMap.GetHysysPropertyKey("KVALUE", "GPSWATER"));
            Assert.Equal("LKP", P2ToHYSYSThomoMap.GetHysysPropertyKey("KVALUE", "LKP"));
            // The lowercase srkkd still maps to KDSRK, so the keyword match ignores case.
            Assert.Equal("KDSRK", P2ToHYSYSThomoMap.GetHysysPropertyKey("SYSTEM", "srkkd"));
            // A keyword outside its section (LK under ENTHALPY), an unknown keyword and an unknown
            // section all give an empty string, not null.
            Assert.Equal(string.Empty, P2ToHYSYSThomoMap.GetHysysPropertyKey("ENTHALPY", "LK"));
            Assert.Equal(string.Empty, P2ToHYSYSThomoMap.GetHysysPropertyKey("SYSTEM", "NOSUCH"));
            Assert.Equal(string.Empty, P2ToHYSYSThomoMap.GetHysysPropertyKey("NOSECTION", "PR"));
        }

        [Fact]
        public void ListsTheSrkVariantsAndTheActivityModels()
        {
            foreach (string variant in new[] { "SRKH", "SRKP", "SRKM", "SRKS" })
            {
                Assert.Contains(variant, P2ToHYSYSThomoMap.EnthalpyThermoList);
                Assert.Contains(variant, P2ToHYSYSThomoMap.DensityThermoList);
            }
            Assert.Contains("SRKKD", P2ToHYSYSThomoMap.EnthalpyThermoList);
            // SRKKD is an enthalpy method only and is absent from the density list.
            Assert.DoesNotContain("SRKKD", P2ToHYSYSThomoMap.DensityThermoList);
            // The same code UFT1 gives a different name in each of the two activity tables.
            Assert.Equal("UNIFAC", P2ToHYSYSThomoMap.HYSYSActivityProperties["UFT1"]);
            Assert.Equal("UNIF-LBY", P2ToHYSYSThomoMap.ActivityProperties["UFT1"]);
        }

        [Fact]
        public void LooksUpAssayPropertyCodes()
        {
            AssayUserProperty aniline = P2ToHYSYSssayUserPropertyMap.Data["ANIL"];
            Assert.Equal("Temperature", aniline.Qualifier);
            Assert.Equal("Aniline Pt", aniline.HYSYSKey);
            // ASH exists but has no HYSYS key, which reads as an empty string.
            Assert.Equal(string.Empty, P2ToHYSYSssayUserPropertyMap.Data["ASH"].HYSYSKey);
            Assert.Equal("ppm", P2ToHYSYSssayUserPropertyMap.Data["ASPH (C5 )"].DefaultUnit);
            // Data is indexed directly, so an unknown code throws instead of returning null.
            Assert.Throws<KeyNotFoundException>(() => P2ToHYSYSssayUserPropertyMap.Data["NOSUCH"]);
        }
    }
}
