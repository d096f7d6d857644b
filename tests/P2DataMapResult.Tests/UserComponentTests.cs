/*
 * Tests UserCompoent, and P2ComponentMap's use of it, against the UserComponet.mdb in the test
 * output folder, which the tests also read and write directly through Microsoft.Data.Sqlite. The
 * constructor empties both tables before each test; Insert and Execute put rows in, and Query
 * reads them back as strings to compare. The tests cover sorting the loaded rows into the two
 * lists, finding a component through a user component's V83 key, what WriteData changes in both
 * tables, and a run with no database file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Data.Sqlite;
using P2DataMapResult;
using Xunit;

namespace P2DataMapResult.Tests
{
    /// <summary>
    /// These tests share the UserComponet.mdb of the test output folder, so they run one at a time
    /// and each starts from empty tables.
    /// </summary>
    [Collection("UserComponet.mdb")]
    public class UserComponentTests
    {
        /// <summary>
        /// WriteData's trace must contain this path, and moving this file away leaves UserCompoent
        /// without a database.
        /// </summary>
        private static readonly string DbPath = Path.Combine(AppContext.BaseDirectory, "UserComponet.mdb");

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with both tables empty.
        /// </summary>
        public UserComponentTests()
        {
            Execute("DELETE FROM UserComponent");
            Execute("DELETE FROM ConvertNotes");
        }

        [Fact]
        public void LoadsAndSortsTheUserComponents()
        {
            // Only LIBCOMP, which has a V83 key, should land in the library list, and only
            // PROPCOMP, flagged with MW, NBP and density, in the other; NOMW and NODENSITY appear
            // only among the names.
            Insert("LIBCOMP", "H2O", 18.0, 100.0, 1000.0, 0);
            Insert("PROPCOMP", null, 60.0, 120.0, 700.0, 1);
            Insert("NOMW", null, 0.0, 80.0, 650.0, 0);
            Insert("NODENSITY", null, 70.0, 90.0, null, 0);

            UserCompoent userComp = new UserCompoent();

            Assert.Equal(new[] { "LIBCOMP", "PROPCOMP", "NOMW", "NODENSITY" }, userComp.AvailableCompNames);
            UserCompoent.NotConvertedComp lib = Assert.Single(userComp.UserCompMapLib);
            Assert.Equal("LIBCOMP", lib.Pro2Key);
            Assert.False(lib.NeedCheck);
            UserCompoent.NotConvertedComp noLib = Assert.Single(userComp.UserCompMapNoLib);
            Assert.Equal("PROPCOMP", noLib.Pro2Key);
            Assert.True(noLib.NeedCheck);
            Assert.Equal(60.0, noLib.MW);
            Assert.Equal("C", noLib.NBP.Unit);
            Assert.Equal(120.0, noLib.NBP.Value);
            Assert.Equal("KG/M3", noLib.Density.Unit);
            Assert.Equal(700.0, noLib.Density.Value);

            Assert.Equal("H2O", userComp.GetP2V83Key("LIBCOMP"));
            // A component without a V83 key gives an empty string, not null.
            Assert.Equal(string.Empty, userComp.GetP2V83Key("PROPCOMP"));
            Assert.Same(lib, userComp.GetP2UserComp("LIBCOMP"));
            Assert.Null(userComp.GetP2UserComp("MISSING"));
        }

        [Fact]
        public void ComponentMapFindsAComponentThroughAUserComponent()
        {
            // MYWATER's V83 key H2O is WATER's primary id, so the map must reach WATER through the
            // user component name.
            Insert("MYWATER", "H2O", null, null, null, 0);
            P2ComponentMap map = new P2ComponentMap();
            P2Component water = new P2Component("WATER", "H2O", "H2O", "", "", "", "", "7732-18-5");
            map.Add(water, null, null);

            Assert.Same(water, map.GetP2Component("MYWATER"));
            Assert.Null(map.GetP2Component("UNKNOWN"));
        }

        [Fact]
        public void WriteDataMarksRowsAddsTheMissingOnesAndSavesTheNotes()
        {
            // Before WriteData, LIBCOMP and PROPCOMP are flagged and UNSORTED and NOTED are not,
            // and NEWCOMP has no row.
            Insert("LIBCOMP", "H2O", null, null, null, 1);
            Insert("PROPCOMP", null, 60.0, 120.0, 700.0, 1);
            Insert("UNSORTED", null, 0.0, null, null, 0);
            Insert("NOTED", "CO2", null, null, null, 0);
            Execute("INSERT INTO ConvertNotes (IDNumber, FileName, DateAndTime, Note) VALUES (1, 'old.inp', '', 'old note')");
            UserCompoent userComp = new UserCompoent();
            // UNSORTED already has a row; NEWCOMP has none and must be added.
            userComp.NotConvertedComps.AddRange(new[] { "UNSORTED", "NEWCOMP" });
            userComp.Notes.AddRange(new[] { "NOTED", "second note" });
            // WriteData reports through Trace, so a listener captures the text; finally removes it
            // so later tests don't keep writing into this StringWriter.
            StringWriter trace = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(trace);
            Trace.Listeners.Add(listener);
            try
            {
                userComp.WriteData(null);
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            // The two flagged rows are cleared to 0 and UNSORTED and NOTED set to 1, though NOTED
            // appears only in Notes; NEWCOMP is added last with flag 1 and the units C and KG/M3.
            Assert.Equal(
                new[] { "LIBCOMP|0||", "PROPCOMP|0|C|KG/M3", "UNSORTED|1||", "NOTED|1||", "NEWCOMP|1|C|KG/M3" },
                Query("SELECT Pro2Key, NeedCheck, NBPUnit, DensityUnit FROM UserComponent ORDER BY ID"));
            Assert.Contains("NEWCOMP", trace.ToString());
            Assert.Contains(DbPath, trace.ToString());
            // The old note is gone, the two notes are numbered from 1 in list order, and FileName
            // reads empty for the null file name.
            Assert.Equal(new[] { "1||NOTED", "2||second note" }, Query("SELECT IDNumber, FileName, Note FROM ConvertNotes ORDER BY IDNumber"));
        }

        [Fact]
        public void WithNoDatabaseFileTheListsAreEmptyAndNothingIsWritten()
        {
            // The file is moved back in finally whatever happens; the last assertion shows
            // WriteData creates no database when none was found.
            File.Move(DbPath, DbPath + ".away");
            try
            {
                UserCompoent userComp = new UserCompoent();
                Assert.Empty(userComp.AvailableCompNames);
                Assert.Empty(userComp.UserCompMapLib);
                Assert.Equal(string.Empty, userComp.GetP2V83Key("LIBCOMP"));
                userComp.NotConvertedComps.Add("NEWCOMP");
                userComp.Notes.Add("note");
                userComp.WriteData("case.inp");
                Assert.False(File.Exists(DbPath));
            }
            finally
            {
                File.Move(DbPath + ".away", DbPath);
            }
        }

        /// <summary>
        /// A unit goes in only with its value: NBPUnit C when nbp is given, DensityUnit KG/M3 when
        /// density is given.
        /// </summary>
        private static void Insert(string pro2Key, string pro2KeyV83, double? mw, double? nbp, double? density, int needCheck)
        {
            Execute("INSERT INTO UserComponent (Pro2Key, Pro2KeyV83, MW, NBP, NBPUnit, Density, DensityUnit, NeedCheck) VALUES ($key, $v83, $mw, $nbp, $nbpUnit, $density, $densityUnit, $check)",
                ("$key", pro2Key), ("$v83", pro2KeyV83), ("$mw", mw), ("$nbp", nbp), ("$nbpUnit", nbp == null ? null : "C"),
                ("$density", density), ("$densityUnit", density == null ? null : "KG/M3"), ("$check", needCheck));
        }

        /// <summary>
        /// Pooling=False lets no pooled connection hold the file after the call, which the
        /// File.Move in the missing-file test needs.
        /// </summary>
        private static void Execute(string sql, params (string Name, object Value)[] parameters)
        {
            using SqliteConnection connection = new SqliteConnection("Data Source=" + DbPath + ";Pooling=False");
            connection.Open();
            using SqliteCommand command = new SqliteCommand(sql, connection);
            foreach ((string name, object value) in parameters)
            {
                // DBNull.Value is how a parameter carries SQL NULL, so a null argument stores
                // NULL.
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Each row as its columns joined by '|', a null as an empty string.
        /// </summary>
        private static List<string> Query(string sql)
        {
            using SqliteConnection connection = new SqliteConnection("Data Source=" + DbPath + ";Pooling=False");
            connection.Open();
            using SqliteCommand command = new SqliteCommand(sql, connection);
            using SqliteDataReader reader = command.ExecuteReader();
            List<string> rows = new List<string>();
            while (reader.Read())
            {
                string[] values = new string[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    values[i] = reader.IsDBNull(i) ? string.Empty : reader.GetValue(i).ToString();
                }
                rows.Add(string.Join("|", values));
            }
            return rows;
        }
    }
}
