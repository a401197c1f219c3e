/*
 * Tests for the rules the rows and the download window rely on. Converter turns seconds into
 * hh:mm:ss and bytes into megabytes, and returns null for text that isn't a number. A row's title
 * is cut to its column width with an ellipsis. The download window strips characters that file
 * names can't contain from the path's file name.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using gui;
using gui.Model;
using gui.Model.Views.ListView.TextItems;
using gui.Util;
using Xunit;

namespace tests
{
    /// <summary>
    /// The rules that the rows and the download window rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// 3725 seconds is 1×3600 + 2×60 + 5, which gives 01:02:05. Zero shows as "not def".
        /// </summary>
        [Theory]
        [InlineData("3725", "01:02:05")]
        [InlineData("0", "not def")]
        [InlineData("abc", null)]
        public void DurationsShowAsHoursMinutesAndSeconds(string seconds, string shown)
        {
            Assert.Equal(shown, Converter.convertDuration(seconds));
        }

        /// <summary>
        /// 1572864 / 1048576 = 1.5, and 3221225472 / 1048576 = 3072. The second value is above
        /// int's range, so the size must be parsed as a wider type.
        /// </summary>
        [Theory]
        [InlineData("1572864", "1.5")]
        [InlineData("3221225472", "3072")]
        [InlineData("x", null)]
        public void SizesShowInMegabytesToTwoPlaces(string bytes, string shown)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The invariant culture makes the decimal separator a dot whatever the machine's
            // culture. The culture is restored in finally.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal(shown, Converter.convertToMBytes(bytes));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ATitleWiderThanItsColumnIsCutWithAnEllipsis()
        {
            Kit.OnUi(delegate
            {
                TitleITextItem title = new TitleITextItem(100, Common.ROW_FONT);
                title.Text = new string('W', 60);

                Assert.EndsWith("...", title.Text);
                // The cut text plus the ellipsis must stay under the 100-pixel column plus the
                // ellipsis's own width.
                Assert.True(TextRenderer.MeasureText(title.Text, Common.ROW_FONT).Width < 100 + TextRenderer.MeasureText("...", Common.ROW_FONT).Width);
                title.Text = "Clip";
                Assert.Equal("Clip", title.Text);
                TitleITextItem narrow = new TitleITextItem(1, Common.ROW_FONT);
                narrow.Text = "Clip";
                // In a 1-pixel column no character fits, so only the ellipsis is left.
                Assert.Equal("...", narrow.Text);
            });
        }

        [Fact]
        public void TheFileNameOfThePathLosesTheCharactersThatFilesCantHave()
        {
            Kit.OnUi(delegate
            {
                string dir = Kit.Folder();
                Kit.Media(dir, "clip.flv", 1000);
                DownloadForm window = DownloadForm.Instance(Kit.Parse(Kit.Page(dir, Kit.PAGE)).Item1);
                TextBox path = Kit.Field<TextBox>(window, "_pathBox");

                path.Text = "C:\\V:\\a+b?<c>|\"d\".flv";
                // The sign, question mark, angle brackets, bar and quotes are removed. The colons
                // and backslashes of the folder part are kept.
                Assert.Equal("C:\\V:\\abcd.flv", path.Text);
            });
        }
    }
}
