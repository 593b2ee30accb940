/*
 * Round-trips the frame settings through ReadSaveFormatINI's save and read. A saved scale of 0
 * must come back as 1, both in the data read and in FormatSettings.Default.
 */
using FormatINI;
using Xunit;

namespace FormatINI.Tests
{
    public class FormatIniTests
    {
        [Fact]
        public void SavedFrameSettingsAreReadBack_AndANonPositiveScaleBecomesOne()
        {
            DataFormatINI data = ReadSaveFormatINI.readINI();
            data.format = 3;
            data.formatOrientation = 2;
            data.develop = "Ivanov";
            data.formatScale = 0;
            ReadSaveFormatINI.saveINI(data);

            DataFormatINI read = ReadSaveFormatINI.readINI();
            Assert.Equal(3, read.format);
            Assert.Equal(2, read.formatOrientation);
            Assert.Equal("Ivanov", read.develop);
            Assert.Equal(1, read.formatScale);
            Assert.Equal(1, FormatSettings.Default.FormatScale);
        }
    }
}
