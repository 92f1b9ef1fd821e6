using System.Text;
using Xunit;

namespace App.Tests
{
    public class ResourcesTests
    {
        // The MainForm constructor reads its texts through WinSQL.Properties.Strings: the resource must be embedded under
        // the name the designer asks for, and a formatted entry must take the arguments its callers give.
        [Fact]
        public void StringsResourceIsFoundAndFormats()
        {
            Assert.Equal("Abort operation if an error occurs", WinSQL.Properties.Strings.AbortOperationIfAnErrorOccurs);
            Assert.Equal("Records fetched 5 2", string.Format(WinSQL.Properties.Strings.RecordsFetched, 5, 2));
        }

        // Hidden strings read as blanks of their span's length, from both tables, and are cached once read.
        [Fact]
        public void HiddenStringsReadAsBlanksOfTheirLength()
        {
            string s = Resources2.LazyStringTable.GetString0();
            Assert.Equal(new string(' ', 5), s);
            Assert.Same(s, Resources2.LazyStringTable.GetString0());
            Assert.Equal(new string(' ', 13), Localization.StringTable.GetString0());
        }
    }
}
