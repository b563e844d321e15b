/*
 * Writes a small English table to a temporary folder, points Localization at it and reads texts
 * back by row index, checking a quoted cell, an empty cell and an index with no row.
 */
using System.IO;
using Engine.Localization;
using Xunit;

namespace Hirigana_Beat.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void QuotedCellsAreReadWholeAndAnIdPastTheFileFallsBackToTheSetupText()
        {
            string dir = Directory.CreateTempSubdirectory("hb-lang-").FullName;
            // The path the game asks for, root\English\English.csv, is one file name here.
            File.WriteAllLines(Path.Combine(dir, "Languages\\English\\English.csv"), new[]
            {
                "Enum,English",
                "Greeting," + Engine.FileInOut.CSVFileReader.ConvertStringToCSVFormat("Say \"hi\""),
                "Blank,\"\"",
                "Last,Bye",
            });

            Assert.True(Engine.Localization.Localization.SetupLocalization(215, 2, LocalizationHelpers.LanguageToString, Path.Combine(dir, "Languages")));
            // Rows count from the first line after the header, so Greeting is 0 and its doubled
            // quotes come back as one pair; the empty cell of row 1 gives back that row's first
            // column.
            Assert.Equal("Say \"hi\"", Engine.Localization.Localization.GetText(0));
            Assert.Equal("Blank", Engine.Localization.Localization.GetText(1));
            Assert.Equal("Bye", Engine.Localization.Localization.GetText(2));
            Assert.Equal("SETUP NOT COMPLETE", Engine.Localization.Localization.GetText(3));
        }
    }
}
