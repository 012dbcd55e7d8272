using HID;
using Xunit;

namespace Tests
{
    // Language.LanguageArray is static, so every test that sets it lives in this class.
    public class LanguageTests
    {
        const int English = 1033, German = 1031;

        // Fifteen slots as LoadLanguageFile lays them out, with three lines per file.
        static void LoadTables()
        {
            string[] english = { "Save", "Cancel", "Mouse" };
            Language.LanguageArray = new string[15][];
            for (int i = 0; i < 15; i++)
                Language.LanguageArray[i] = english;
            Language.LanguageArray[7] = new[] { "Speichern", "", "Maus" };
        }

        // What SetLanguage does around SetText: slot 1 holds what the controls show now.
        static void Showing(int lan) => Language.LanguageArray[1] = Language.LanguageArray[Language.GetLanguageArrayNum(lan)];

        [Fact]
        public void Relabelling_TranslatesShownTextIntoTheNewLanguageAndBack()
        {
            LoadTables();

            Showing(English);
            Assert.Equal("Speichern", Language.PathTextUI("Save", German));

            Showing(German);
            Assert.Equal("Save", Language.PathTextUI("Speichern", English));
        }

        [Fact]
        public void BlankLine_KeepsTheText_WhileTheRawLookupGivesIt()
        {
            LoadTables();
            Showing(English);

            Assert.Equal("", Language.ReturnToolTipMultiLan("Cancel", German));
            Assert.Equal("Cancel", Language.PathTextUI("Cancel", German));
        }

        [Fact]
        public void TextNotInTheFiles_IsKept()
        {
            LoadTables();
            Showing(English);

            Assert.Equal("800 DPI", Language.ReturnToolTipMultiLan("800 DPI", German));
        }

        [Theory]
        [InlineData(1041, 2, "English.txt")]
        [InlineData(3084, 3, "CA-French.txt")]
        [InlineData(1030, 4, "Denmark.txt")]
        [InlineData(1036, 5, "EU-French.txt")]
        [InlineData(1035, 6, "Finland.txt")]
        [InlineData(2055, 7, "Germany.txt")]
        [InlineData(2068, 8, "Norway.txt")]
        [InlineData(1045, 9, "Poland.txt")]
        [InlineData(1049, 10, "Russian.txt")]
        [InlineData(2077, 11, "Sweden.txt")]
        [InlineData(3076, 12, "TC.txt")]
        [InlineData(1054, 13, "Thailand.txt")]
        [InlineData(2052, 14, "SC.txt")]
        public void LanguageCode_GivesTheSlotLoadedFromItsFile(int code, int slot, string file)
        {
            Assert.Equal(slot, Language.GetLanguageArrayNum(code));
            Assert.EndsWith("\\" + file, Language.getLanguagePath(code));
        }
    }
}
