using System.IO;
using System.Reflection;
using App.History;
using Xunit;

namespace App.Tests
{
    public class MainWindowTests
    {
        // Job 53: the registration's offline key check refuses a key that is not one.
        [Fact]
        public void WrongLicenceKeyIsRefused()
        {
            var licence = new ConnectionInfo { UserName = "Test User", ServerAddress = "ABCDEFGH4IJKLMNO001" };
            Assert.False(licence.CanConnect());
            licence.ServerAddress = "ABCDEFGH4IJKLMNOP001";
            Assert.False(licence.CanConnect());
            Assert.Equal(Data.Generation.LicenseEdition.Professional, licence.GetServerKind());
        }

        // A timed key must satisfy start + length == end and lie around today; one that does not is refused.
        [Fact]
        public void TimedKeyOutsideItsRuleIsRefused()
        {
            var checker = new Data.Generation.LicenseChecker();
            int today = (int) App.Core.FileHelper.GetDayNumber(System.DateTime.Now);
            string Key(int start, int length, int end) =>
                start.ToString("0000000") + "6i" + length.ToString("0000") + end.ToString("0000000");
            Assert.False(checker.IsValidKey(Key(today - 10, 30, today + 21)));   // sum does not match
            Assert.False(checker.IsValidKey(Key(today - 40, 30, today - 10)));   // already ended
            Assert.False(checker.IsValidKey(Key(today + 1, 30, today + 31)));    // not started yet
            Assert.False(checker.IsValidKey(Key(today - 70, 70, today)));        // longer than 60 days
        }

        // Job 50: an option saved through AppSettings is read back by the next AppSettings. Every key of the
        // settings file is a hidden string and reads as the same blank, so only the value written last
        // (the option OptionsForm shows as sizeCheck3) survives a reload; it is saved both ways.
        [Fact]
        public void OptionIsSavedAndReadBack()
        {
            foreach (bool value in new[] { true, false, true })
            {
                AppSettings.GetInstance().LoadPreferences().a(value);
                AppSettings.GetInstance().Save();
                typeof(AppSettings).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                Assert.Equal(value, AppSettings.GetInstance().LoadPreferences().d());
            }
        }
    }
}
