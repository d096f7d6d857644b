/*
 * Runs each library feature once and prints what comes back: three unit conversions, a thermo
 * keyword lookup, an assay code lookup, two component lookups, and a user component load followed
 * by a note save.
 */
using System;
using Common;
using P2DataMapResult;

// Plays the converter program that uses the library: units, thermo keywords, assay codes,
// components, and the user components of the UserComponet.mdb beside this program.
DoubleValue fahrenheit = HYSYSUOMMap.GetConvertedValue(UnitClassEnum.TEMP, 100.0, "C", "F");
Console.WriteLine($"100 C = {fahrenheit.Value} {fahrenheit.Unit}");
// 0 psig is one atmosphere, so this prints about 101.325 kPa.
DoubleValue kPa = HYSYSUOMMap.GetConvertedValue(UnitClassEnum.PRES, 0.0, "psig", "kPa");
Console.WriteLine($"0 psig = {kPa.Value:F3} {kPa.Unit}");
// Rate type WT makes RATE use the mass rate table, so 2 kg/s × 3600 s/h prints 7200 kg/h.
DoubleValue massRate = HYSYSUOMMap.GetConvertedValue(UnitClassEnum.RATE, new DoubleValue("kg/s", 2.0), "kg/h", "WT");
Console.WriteLine($"2 kg/s (rate type WT) = {massRate.Value} {massRate.Unit}");

Console.WriteLine($"SYSTEM PR -> {P2ToHYSYSThomoMap.GetHysysPropertyKey("SYSTEM", "PR")}");
AssayUserProperty aniline = P2ToHYSYSssayUserPropertyMap.Data["ANIL"];
Console.WriteLine($"ANIL: {aniline.Description} ({aniline.Qualifier}) -> {aniline.HYSYSKey}");

P2ComponentMap components = new P2ComponentMap();
// The two nulls give the component no Aspen or HYSYS match.
components.Add(new P2Component("WATER", "H2O", "62", "", "", "", "", "7732-18-5"), null, null);
components.Add(new P2Component("METHANE", "CH4", "2", "", "", "", "", "74-82-8"), null, null);
Console.WriteLine($"By name METHANE: {components.GetP2Component("METHANE").PrimaryId}");
// Only WATER has the formula H2O; a formula shared by two or more components finds none.
Console.WriteLine($"By formula H2O: {components.GetP2Component("H2O").Name}");

UserCompoent userComponents = new UserCompoent();
Console.WriteLine($"User components: {userComponents.AvailableCompNames.Count} [{string.Join(", ", userComponents.AvailableCompNames)}]");
userComponents.Notes.Add("Example run");
// If no UserComponet.mdb is beside the program, the lists are empty and nothing is written.
userComponents.WriteData("example.inp");
Console.WriteLine("WriteData(\"example.inp\") called with 1 note");
