/*
 * Builds static lookup tables that translate P2 thermodynamic keywords into HYSYS property package
 * keys. It also builds lists of P2 thermo keys grouped for enthalpy and density, and two tables
 * for activity methods. The static constructor fills everything before the type's first use.
 * SetP2ToHysysThomoMap first fills the private name-to-key dictionary, then builds each map item
 * by looking a key up in it. GetHysysPropertyKey is the one query: it scans the built map and
 * returns the HYSYS key of the first matching item. Each Set method skips filling when its table
 * already exists; the two lists are skipped only when they are also non-empty.
 */
using System;
using System.Collections.Generic;

namespace P2DataMapResult
{
    public class P2ToHYSYSThomoMap
    {
        /// <summary>
        /// Maps a display name to a HYSYS key, filled by SetHysysDic and read while the map is
        /// built; a name missing here makes an indexer lookup in SetP2ToHysysThomoMap throw
        /// KeyNotFoundException during type initialization.
        /// </summary>
        private static Dictionary<string, string> hysysDic;

        /// <summary>
        /// Ordered list of keyword/thermo-key items; the order decides which item wins in
        /// GetHysysPropertyKey's prefix search. Only this class can replace the list, but the list
        /// itself is still mutable through the getter.
        /// </summary>
        public static List<P2ToHysysMapItem> MapData { get; private set; }
        /// <summary>
        /// Maps a P2 activity keyword to a P2-side method name, with 13 entries and no IDEAL key,
        /// unlike the HYSYS table. Its setter is public, so callers can replace it after the static
        /// constructor ran.
        /// </summary>
        public static Dictionary<string, string> ActivityProperties { get; set; }
        /// <summary>
        /// Maps the same P2 activity keywords to HYSYS activity model names, with 14 entries; UFT1,
        /// UFT2, UFT3 and UNFV all collapse to UNIFAC.
        /// </summary>
        public static Dictionary<string, string> HYSYSActivityProperties { get; set; }

        /// <summary>
        /// P2 thermo keys listed for enthalpy: the PR and SRK families plus GLYCOL, SOUR and SRKKD.
        /// </summary>
        public static List<string> EnthalpyThermoList { get; private set; }

        /// <summary>
        /// P2 thermo keys listed for density: only the PR and SRK families, nine entries.
        /// </summary>
        public static List<string> DensityThermoList { get; private set; }
        
        static P2ToHYSYSThomoMap()
        {
            // SetP2ToHysysThomoMap fills hysysDic itself before using it, so these four calls do
            // not depend on each other's order. Any exception thrown here, such as a duplicate Add
            // key, surfaces as TypeInitializationException and leaves the class unusable.
            SetP2ToHysysThomoMap();
            SetEnthalpyThermoList();
            SetDensityThermoList();
            SetActivityProperties();
        }

        /// <summary>
        /// P2 Keyword 对应欠的HYSYS KEY
        /// </summary>
        public static string GetHysysPropertyKey(string p2Key, string p2PropertyName)
        {
            // The static constructor has filled MapData before this method can run, so the loop
            // runs, and a null p2PropertyName then throws NullReferenceException at ToUpper.
            if (MapData != null && MapData.Count > 0)
            {
                foreach (P2ToHysysMapItem item in MapData)
                {
                    // P2Keyword must equal p2Key exactly (case-sensitive), and P2ThomoKey only has
                    // to start with the upper-cased name, so the first item in list order wins.
                    // Example: ("SYSTEM", "srkk") skips SRK, since "SRK" does not start with
                    // "SRKK", reaches SRKKD and returns "KDSRK". ("SYSTEM", "s") stops at SRK and
                    // returns "SRK". An empty name matches the keyword's first item, so ("SYSTEM",
                    // "") returns "GSD".
                    if (p2Key == item.P2Keyword && item.P2ThomoKey.StartsWith(p2PropertyName.ToUpper()))
                    {
                        // The ENTHALPY/LK and DENSITY/RACKETT items carry an empty HYSYS key, so
                        // for them the result looks the same as no match.
                        return item.HysysThomoKey;
                    }
                }
            }

            // When nothing matches, callers get an empty string rather than null.
            return string.Empty;
        }

        private static void SetP2ToHysysThomoMap()
        {
            // Only the first call builds the list; once MapData exists, later calls return without
            // touching it, even if it is empty.
            if (MapData == null)
            {
                MapData = new List<P2ToHysysMapItem>();
            }
            else
            {
                return;
            }

            // The hysysDic lookups below need this table filled first.
            SetHysysDic();

            // Each item is built as (P2 keyword, P2 thermo key, HYSYS display name, HYSYS key),
            // with the key fetched from hysysDic by display name. Several P2 variants, such as IGS
            // and GSE, share the Grayson Streed entry.
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "GS", "Grayson Streed", hysysDic["Grayson Streed"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "CS", "Chao Seader", hysysDic["Chao Seader"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "IGS", "Grayson Streed", hysysDic["Grayson Streed"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "GSE", "Grayson Streed", hysysDic["Grayson Streed"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "CSE", "Chao Seader", hysysDic["Chao Seader"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "BK10", "BK10", hysysDic["BK10"]));

            MapData.Add(new P2ToHysysMapItem("SYSTEM", "SRK", "SRK", hysysDic["SRK"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "PR", "PR", hysysDic["PR"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "SRKKD", "Kabadi Danner", hysysDic["Kabadi Danner"]));

            // SRKH, SRKP, SRKM and SRKS all resolve to the plain SRK package, as the PR variants
            // below resolve to PengRob.
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "SRKH", "SRK", hysysDic["SRK"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "SRKP", "SRK", hysysDic["SRK"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "SRKM", "SRK", hysysDic["SRK"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "SRKS", "SRK", hysysDic["SRK"]));

            MapData.Add(new P2ToHysysMapItem("SYSTEM", "PRH", "PR", hysysDic["PR"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "PRP", "PR", hysysDic["PR"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "PRM", "PR", hysysDic["PR"]));

            MapData.Add(new P2ToHysysMapItem("SYSTEM", "BWRS", "BWRS", hysysDic["BWRS"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "GLYCOL", "Glycol Package", hysysDic["Glycol Package"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "SOUR", "Sour PR", hysysDic["Sour PR"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "GPSWATER", "NBS Steam", hysysDic["NBS Steam"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "GPSA", "SW-PR", hysysDic["SW-PR"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "AMINE", "Acid Gas - Chemical Solvents", hysysDic["Acid Gas - Chemical Solvents"]));
            MapData.Add(new P2ToHysysMapItem("SYSTEM", "LKP", "LKP", hysysDic["Lee-Kesler Plocker"]));

            // The KVALUE block repeats the SYSTEM entries under the KVALUE keyword; LKP and GPSA
            // for KVALUE are added at the end of the list instead of here.
            MapData.Add(new P2ToHysysMapItem("KVALUE", "GS", "Grayson Streed", hysysDic["Grayson Streed"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "CS", "Chao Seader", hysysDic["Chao Seader"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "IGS", "Grayson Streed", hysysDic["Grayson Streed"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "GSE", "Grayson Streed", hysysDic["Grayson Streed"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "CSE", "Chao Seader", hysysDic["Chao Seader"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "BK10", "BK10", hysysDic["BK10"]));

            MapData.Add(new P2ToHysysMapItem("KVALUE", "SRK", "SRK", hysysDic["SRK"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "PR", "PR", hysysDic["PR"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "SRKKD", "Kabadi Danner", hysysDic["Kabadi Danner"]));

            MapData.Add(new P2ToHysysMapItem("KVALUE", "SRKH", "SRK", hysysDic["SRK"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "SRKP", "SRK", hysysDic["SRK"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "SRKM", "SRK", hysysDic["SRK"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "SRKS", "SRK", hysysDic["SRK"]));

            MapData.Add(new P2ToHysysMapItem("KVALUE", "PRH", "PR", hysysDic["PR"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "PRP", "PR", hysysDic["PR"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "PRM", "PR", hysysDic["PR"]));

            MapData.Add(new P2ToHysysMapItem("KVALUE", "BWRS", "BWRS", hysysDic["BWRS"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "GLYCOL", "Glycol Package", hysysDic["Glycol Package"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "SOUR", "Sour PR", hysysDic["Sour PR"]));
            MapData.Add(new P2ToHysysMapItem("KVALUE", "GPSWATER", "NBS Steam", hysysDic["NBS Steam"]));

            MapData.Add(new P2ToHysysMapItem("KVALUE", "AMINE", "Acid Gas - Chemical Solvents", hysysDic["Acid Gas - Chemical Solvents"]));


            // These two items have no HYSYS package and store an empty key.
            MapData.Add(new P2ToHysysMapItem("ENTHALPY", "LK", "Lee Kesler enthalpy setting", string.Empty));
            MapData.Add(new P2ToHysysMapItem("DENSITY", "RACKETT", "Rackett Density setting", string.Empty));


            MapData.Add(new P2ToHysysMapItem("KVALUE", "LKP", "LKP", hysysDic["Lee-Kesler Plocker"]));

            MapData.Add(new P2ToHysysMapItem("KVALUE", "GPSA", "SW-PR", hysysDic["SW-PR"]));
        }

        /// <summary>
        /// Enthalpy Thermo 集合
        /// </summary>
        private static void SetEnthalpyThermoList()
        {
            // Unlike the map, an existing but empty list is refilled here; a non-empty list is
            // left alone.
            if (EnthalpyThermoList == null)
            {
                EnthalpyThermoList = new List<string>();
            }
            else if (EnthalpyThermoList.Count > 0)
            {
                return;
            }

            EnthalpyThermoList.Add("GLYCOL");

            EnthalpyThermoList.Add("SRKKD");

            EnthalpyThermoList.Add("PRH");
            EnthalpyThermoList.Add("PRP");
            EnthalpyThermoList.Add("PRM");
            EnthalpyThermoList.Add("PR");
            EnthalpyThermoList.Add("SOUR");

            EnthalpyThermoList.Add("SRK");
            EnthalpyThermoList.Add("SRKH");
            EnthalpyThermoList.Add("SRKP");
            EnthalpyThermoList.Add("SRKM");
            EnthalpyThermoList.Add("SRKS");
        }

        /// <summary>
        /// Density Thermo 集合
        /// </summary>
        private static void SetDensityThermoList()
        {
            // Same guard as the enthalpy list: fill only when the list is null or empty.
            if (DensityThermoList == null)
            {
                DensityThermoList = new List<string>();
            }
            else if (DensityThermoList.Count > 0)
            {
                return;
            }

            DensityThermoList.Add("PR");
            DensityThermoList.Add("PRH");
            DensityThermoList.Add("PRP");
            DensityThermoList.Add("PRM");
            DensityThermoList.Add("SRK");
            DensityThermoList.Add("SRKH");
            DensityThermoList.Add("SRKP");
            DensityThermoList.Add("SRKM");
            DensityThermoList.Add("SRKS");
        }

        private static void SetHysysDic()
        {
            // Built once; a second call leaves the existing table as it is.
            if (hysysDic == null)
            {
                hysysDic = new Dictionary<string, string>();
            }
            else
            {
                return;
            }

            // Dictionary.Add throws ArgumentException on a duplicate name, which would abort type
            // initialization. Several names share a key, e.g. "Sour PR" and "SW-PR" both give
            // "SourPR".
            hysysDic.Add("PR", "PengRob");
            hysysDic.Add("SRK", "SRK");
            hysysDic.Add("Sour PR", "SourPR");
            hysysDic.Add("Sour SRK", "SourSRK");
            hysysDic.Add("Kabadi Danner", "KDSRK");
            hysysDic.Add("Zudkevitch Joffee", "ZJRK");
            hysysDic.Add("PRSV", "PRSV");

            hysysDic.Add("Wilson", "Wilson");
            hysysDic.Add("UNIQUAC", "Uniquac");
            hysysDic.Add("NRTL", "Nrtl");
            hysysDic.Add("van Laar", "VanLaar");
            hysysDic.Add("Margules", "Margules");
            hysysDic.Add("Chien Null", "CNull");
            hysysDic.Add("Extended NRTL", "ExtNRTL");
            hysysDic.Add("General NRTL", "GenNRTL");

            hysysDic.Add("Chao Seader", "CS");
            hysysDic.Add("Grayson Streed", "GSD");

            hysysDic.Add("Antoine", "Antoine");
            // "BraunK10" gives "Braun K10" while "BK10" gives "BraunK10"; the map above looks up
            // only "BK10".
            hysysDic.Add("BraunK10", "Braun K10");
            hysysDic.Add("Esso K", "EssoTabular");

            hysysDic.Add("ASME Steam", "AsmeSteamPkg");
            hysysDic.Add("NBS Steam", "Steam84Pkg");
            hysysDic.Add("Tabular Package", "TabularPkg");
            hysysDic.Add("Lee-Kesler Plocker", "LKP");
            hysysDic.Add("BK10", "BraunK10");
            hysysDic.Add("BWRS", "BWRS");
            hysysDic.Add("Glycol Package", "GLYCOLPKG");
            hysysDic.Add("Acid Gas - Chemical Solvents", "AcidGasPkg");
            hysysDic.Add("SW-PR", "SourPR");
        }

        private static void SetActivityProperties()
        {
            // Each of the two tables is created and filled only while it is null, independently of
            // the other.
            if (HYSYSActivityProperties == null)
            {
                HYSYSActivityProperties = new Dictionary<string, string>();
                HYSYSActivityProperties.Add("NRTL", "Nrtl");
                HYSYSActivityProperties.Add("UNIQUAC", "Uniquac");
                HYSYSActivityProperties.Add("UNIFAC", "UNIFAC");
                HYSYSActivityProperties.Add("UFT1", "UNIFAC");
                HYSYSActivityProperties.Add("UFT2", "UNIFAC");
                HYSYSActivityProperties.Add("UFT3", "UNIFAC");
                HYSYSActivityProperties.Add("UNFV", "UNIFAC");
                HYSYSActivityProperties.Add("WILSON", "Wilson");
                HYSYSActivityProperties.Add("VANLAAR", "van Laar");
                HYSYSActivityProperties.Add("MARGULES", "Margules");
                HYSYSActivityProperties.Add("REGULAR", "Regular Solution");
                HYSYSActivityProperties.Add("FLORY", "Wilson");
                HYSYSActivityProperties.Add("ALCOHOL", "Nrtl");
                HYSYSActivityProperties.Add("IDEAL", "  Ideal Solution");
            }


            if (ActivityProperties == null)
            {
                ActivityProperties = new Dictionary<string, string>();
                ActivityProperties.Add("NRTL", "NRTL");
                ActivityProperties.Add("UNIQUAC", "UNIQUAC");
                ActivityProperties.Add("UNIFAC", "UNIFAC");
                ActivityProperties.Add("UFT1", "UNIF-LBY");
                ActivityProperties.Add("UFT2", "UNIF-DMD");
                ActivityProperties.Add("UFT3", "UNIF-LBY");
                ActivityProperties.Add("UNFV", "UNFV");
                ActivityProperties.Add("WILSON", "WILSON");
                ActivityProperties.Add("VANLAAR", "VANLAAR");
                ActivityProperties.Add("MARGULES", "IDEAL");
                ActivityProperties.Add("REGULAR", "IDEAL");
                ActivityProperties.Add("FLORY", "FLORY");
                ActivityProperties.Add("ALCOHOL", "NRTL");
            }
        }
    }

    /// <summary>
    /// One immutable row of the map: every property is set once by the constructor.
    /// </summary>
    public class P2ToHysysMapItem
    {
        public string P2Keyword { get; private set; }

        public string P2ThomoKey { get; private set; }

        public string HysysThomoKey { get; private set; }

        public string HysysThomoName { get; private set; }

        /// <summary>
        /// The parameter order puts the display name before the key, the reverse of the property
        /// order above, so call sites pass (keyword, thermo key, name, key).
        /// </summary>
        public P2ToHysysMapItem(string p2Keyword, string p2ThomoKey, string hysysThomoName, string hysysThomoKey)
        {
            this.P2Keyword = p2Keyword;
            this.P2ThomoKey = p2ThomoKey;
            this.HysysThomoName = hysysThomoName;
            this.HysysThomoKey = hysysThomoKey;
        }
    }
}
