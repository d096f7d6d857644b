/*
 * Holds one static table keyed by P2 assay property codes. Each code maps to a description, a
 * qualifier, a default unit and a HYSYS assay key. The static constructor creates and fills the
 * table before the type's first use, and callers look codes up in Data. Qualifiers are
 * Temperature, Fraction, Enthalpy or empty, and units are variants of pct or ppm or empty. The
 * HYSYS key is empty wherever none is given.
 */
using System.Collections.Generic;

namespace P2DataMapResult
{
    public class P2ToHYSYSssayUserPropertyMap
    {
        /// <summary>
        /// The public setter lets a caller replace the whole table; the static constructor always
        /// starts from a new dictionary. Keys use the default case-sensitive comparer and must
        /// match exactly, spaces and parentheses included, as in "ASPH (C5 )" or "MON(C)".
        /// </summary>
        public static Dictionary<string, AssayUserProperty> Data { get; set; }

        static P2ToHYSYSssayUserPropertyMap()
        {
            // Each Add throws ArgumentException on a repeated code, which would fail type
            // initialization.
            Data = new Dictionary<string, AssayUserProperty>();

            // Strings are kept exactly as written, including trailing spaces in some descriptions
            // and units, so an equality test against "pct" fails for "pct " entries such as CARB
            // and H2.
            Data.Add("ANEU", new AssayUserProperty("Neutralize number", "", "", ""));
            Data.Add("ANIL", new AssayUserProperty("Aniline point", "Temperature", "", "Aniline Pt"));
            Data.Add("AROM", new AssayUserProperty("Aromatics content", "Fraction", "pct", "Aromatics"));
            Data.Add("ASH", new AssayUserProperty("Ash content", "Fraction", "pct", ""));
            Data.Add("ASPH (C5 )", new AssayUserProperty("Asphaltene ", "Fraction", "ppm", ""));
            Data.Add("ASPH (C7 )", new AssayUserProperty("Asphaltene ", "Fraction", "ppm", ""));
            Data.Add("ASUL", new AssayUserProperty("Aliphatic sulfur content ", "Fraction", "pct", ""));
            Data.Add("BROM", new AssayUserProperty("Bromine number", "", "", ""));
            Data.Add("CABP", new AssayUserProperty("Cubic average boiling ", "Temperature", "", ""));
            Data.Add("CARB", new AssayUserProperty("Carbon content ", "Fraction", "pct ", ""));
            Data.Add("CCR", new AssayUserProperty("Conradson carbon residue ", "", "", "Conradson C"));
            Data.Add("CETA", new AssayUserProperty("Cetane index ", "", "", ""));
            Data.Add("CETN", new AssayUserProperty("Cetane number ", "", "", "Cetane No"));
            Data.Add("CFPP", new AssayUserProperty("Cold filter plug point", "Temperature", "", ""));
            Data.Add("CHRA", new AssayUserProperty("Carbon-hydrogen ratio ", "", "", "C/H Ratio"));
            Data.Add("CLOU", new AssayUserProperty("Cloud point temperature ", "Temperature", "", "Cloud Pt"));
            Data.Add("FLPO", new AssayUserProperty("Flash point temperature", "Temperature", "", "Flash Pt"));
            Data.Add("FRZP", new AssayUserProperty("Freeze point temperature ", "Temperature", "", "Freeze Pt"));
            Data.Add("H2", new AssayUserProperty("Hydrogen content ", "Fraction", "pct ", ""));
            Data.Add("IRON", new AssayUserProperty("Iron content ", "Fraction", "ppm ", "Iron"));
            Data.Add("KVIS", new AssayUserProperty("Kinematic Viscosity", "", "", ""));
            Data.Add("LUMI", new AssayUserProperty("Luminometer number", "", "", "Lumino No"));
            Data.Add("MEAB", new AssayUserProperty("Mean average boiling point", "Temperature", "", ""));
            Data.Add("MERC", new AssayUserProperty("Mercaptan content ", "Fraction", "ppm ", "Mercaptan S"));
            Data.Add("MOAB", new AssayUserProperty("Molal average boiling point", "Temperature", "", ""));
            // Clear and leaded variants share a description and differ only in their HYSYS key:
            // MON(C) gives "MON-Clear", MON(L) gives "MON-Leaded".
            Data.Add("MON(C)", new AssayUserProperty("Motor octane number ", "", "", "MON-Clear"));
            Data.Add("MON(L)", new AssayUserProperty("Motor octane number ", "", "", "MON-Leaded"));
            Data.Add("NAPH", new AssayUserProperty("Naphthene content", "Fraction", "pct", "Naphthene"));
            Data.Add("NHV", new AssayUserProperty("Net heating value ", "Enthalpy", "", ""));
            Data.Add("NICK", new AssayUserProperty("Nickel content", "Fraction", "ppm", "Nickel"));
            Data.Add("NITR", new AssayUserProperty("Nitrogen content", "Fraction", "pct", "Nitrogen"));
            Data.Add("NOAC", new AssayUserProperty("Noack volatility", "", "", ""));
            Data.Add("NPHL", new AssayUserProperty("Naphthalene content", "Fraction", "pct", ""));
            Data.Add("OLEF", new AssayUserProperty("Olefin content", "Fraction", "pct", "Olefins"));
            Data.Add("OXYG", new AssayUserProperty("OXYGEN CONTENT", "Fraction", "PPM", ""));
            Data.Add("PARA", new AssayUserProperty("Paraffin content", "Fraction", "pct", "Paraffins"));
            Data.Add("PENET", new AssayUserProperty("Penetration index", "", "", ""));
            Data.Add("PHEN", new AssayUserProperty("Phenol content", "Fraction", "ppm", ""));
            Data.Add("POUR", new AssayUserProperty("Pour point", "Temperature", "", "Pour Pt"));
            Data.Add("REFR(C20)", new AssayUserProperty("Refractive index C20 or", "", "", "Ref IdxC20"));
            Data.Add("REFR(C70)", new AssayUserProperty("Refractive index C20 or", "", "", "Ref IdxC70"));
            Data.Add("RON(C)", new AssayUserProperty("Research octane number ", "", "", "RON-Clear"));
            Data.Add("RON(L)", new AssayUserProperty("Research octane number ", "", "", "RON-Leaded"));
            Data.Add("SMOK", new AssayUserProperty("Smoke point ", "", "", "Smoke Point"));
            Data.Add("SOFT", new AssayUserProperty("Softening point ", "", "", ""));
            Data.Add("SULF", new AssayUserProperty("Sulfur content ", "", "", "Sulfur"));
            Data.Add("VABP", new AssayUserProperty("Volume average boiling point temperature", "Temperature", "", ""));
            Data.Add("VANA", new AssayUserProperty("Vanadium content", "Fraction", "ppm", "Vanadium"));
            Data.Add("WABP", new AssayUserProperty("Weight average boiling point temperature", "Temperature", "", ""));
            Data.Add("WAX", new AssayUserProperty("Wax content", "Fraction", "pct", "Wax"));
            Data.Add("WTAR", new AssayUserProperty("Weight aromatic content ", "Fraction", "pct", ""));
            Data.Add("WTNA", new AssayUserProperty("Weight naphthenic content ", "Fraction", "pct", ""));
            Data.Add("WTPA", new AssayUserProperty("Weight paraffinic content ", "Fraction", "pct", ""));
            Data.Add("SPROP", new AssayUserProperty("User-defined special property ", "", "", ""));
        }
    }

    /// <summary>
    /// Data holder with public setters; Data hands out the same instance on every lookup, so
    /// changing a property here changes it for all later readers of that code.
    /// </summary>
    public class AssayUserProperty
    {
        public string Description { get; set; }

        public string Qualifier { get; set; }

        public string DefaultUnit { get; set; }

        public string HYSYSKey { get; set; }

        /// <summary>
        /// The arguments come in the same order as the properties: description, qualifier, default
        /// unit, HYSYS key.
        /// </summary>
        public AssayUserProperty(string description, string qualifier, string defaultUnit, string hysysKey)
        {
            this.Description = description;
            this.Qualifier = qualifier;
            this.DefaultUnit = defaultUnit;
            this.HYSYSKey = hysysKey;
        }
    }
}
