/*
 * Tests for how the forms and download rows look. Every form and a row's cells must load their
 * images. A row added to the list hosts its controls on the list, on one line, and colours itself
 * while the pointer is over its bar. The row's action button shows the image for its state. The
 * quality box lists only FLV streams, ordered by size.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GlacialComponents.Controls;
using gui;
using gui.Model;
using gui.Model.Views.ListView;
using ImageCombo;
using Xunit;

namespace tests
{
    /// <summary>
    /// The forms' images, the download rows in the list and the quality box.
    /// </summary>
    public class ViewTests
    {
        /// <summary>
        /// Media file i gets 1 MiB × (i + 1) bytes, so sizes follow the order of the arguments. The
        /// result is DownloadForm.Instance's, which is null for a page with no FLV stream.
        /// </summary>
        private static DownloadForm openDownloadForm(string page, params string[] media)
        {
            string dir = Kit.Folder();
            for (int i = 0; i < media.Length; i++)
                Kit.Media(dir, media[i], 1048576 * (i + 1));
            return DownloadForm.Instance(Kit.Parse(Kit.Page(dir, page)).Item1);
        }

        [Fact]
        public void TheFormsAndARowShowAllTheirImages()
        {
            Kit.OnUi(delegate
            {
                Row row = new Row("Clip", "61", "1000");
                // Each non-string entry starts a new owner. The strings after it are
                // "field.Property" paths: "$this" is the owner itself, and "Control" is a cell's
                // hosted control.
                object[] owners =
                {
                    openDownloadForm(Kit.PAGE, "clip.flv"), "$this.Icon", "$this.BackgroundImage", "_thumbnailBox.BackgroundImage",
                        "_downloadButton.Image", "_browseBox.BackgroundImage", "_browseButton.Image",
                    new SettingsForm(), "_okPictureBox.Image", "_accountPanel.BackgroundImage", "panel1.BackgroundImage",
                        "_deleteLabel.Image", "_addLabel.Image",
                    new Settings(new SettingsContainerImpl()), "$this.Icon",
                    new AccountForm(), "pictureBox2.Image", "pictureBox3.Image", "_okButton.BackgroundImage",
                    new MainForm(), "$this.Icon", "_downloadButton.Image",
                    row.SubItems[0], "Control.Image", row.SubItems[5], "Control.Image"
                };
                object owner = null;
                foreach (object entry in owners)
                {
                    string path = entry as string;
                    if (path == null)
                    {
                        owner = entry;
                        continue;
                    }
                    string[] names = path.Split('.');
                    object part = names[0] == "$this" ? owner
                        : names[0] == "Control" ? ((GLSubItem)owner).Control : Kit.Field<object>(owner, names[0]);
                    // A null property fails the test, with a message naming the owner's type and
                    // the path.
                    Assert.True(part.GetType().GetProperty(names[1]).GetValue(part) != null, owner.GetType().Name + " " + path);
                }
                // The download window's image list is expected to hold 13 images.
                Assert.Equal(13, Kit.Field<ImageList>(owners[0], "_imageList").Images.Count);
            });
        }

        [Fact]
        public void ARowInTheListShowsItsCellsOnOneLineAndTracksThePointer()
        {
            Kit.OnUi(delegate
            {
                MainForm form = new MainForm();
                form.Show();
                GlacialList list = Kit.Field<GlacialList>(form, "_downloadList");
                Row row = new Row("Clip", "61", "1000");
                list.Items.Add(row);

                // The duration of 61 seconds shows as 00:01:01.
                Assert.Equal(new[] { "Clip", "00:01:01" }, new[] { row.SubItems[1].Text, row.SubItems[2].Text });
                Control[] hosted = row.SubItems.Select(s => s.Control).Where(c => c != null).ToArray();
                Assert.Equal(3, hosted.Length);
                Assert.All(hosted, c => Assert.Same(list, c.Parent));
                // All three hosted controls must share one vertical centre, top plus half the
                // height, so the row reads as one line.
                Assert.Single(hosted.Select(c => c.Top + c.Height / 2).Distinct());

                Control bar = row.SubItems[4].Control;
                // Entering the bar must colour the whole row, and leaving must give it back the
                // list's colour.
                Kit.Raise(bar, "MouseEnter");
                Assert.Equal(Common.HOT_TRACKING_COLOR, row.BackColor);
                Assert.Equal(Common.HOT_TRACKING_COLOR, bar.BackColor);
                Kit.Raise(bar, "MouseLeave");
                Assert.Equal(list.BackColor, row.BackColor);

                row.Progress = 50;
                Bitmap shown = new Bitmap(bar.Width, bar.Height);
                bar.DrawToBitmap(shown, new Rectangle(0, 0, bar.Width, bar.Height));
                // At 50% progress, a quarter of the way across the bar is filled, and three
                // quarters across still shows the list's background.
                Assert.NotEqual(list.BackColor.ToArgb(), shown.GetPixel(bar.Width / 4, bar.Height / 2).ToArgb());
                Assert.Equal(list.BackColor.ToArgb(), shown.GetPixel(bar.Width * 3 / 4, bar.Height / 2).ToArgb());
            });
        }

        [Fact]
        public void ARowsButtonShowsTheActionOfItsState()
        {
            Kit.OnUi(delegate
            {
                Row row = new Row("Clip", "61", "1000");
                PictureBox action = (PictureBox)row.SubItems[5].Control;

                row.State = GuiState.PAUSED;
                Assert.Same(Common.RESUME_LEAVE, action.Image);
                row.State = GuiState.DOWNLOADING;
                Assert.Same(Common.SUSPEND_LEAVE, action.Image);
            });
        }

        [Fact]
        public void TheQualityBoxListsTheFlvQualitiesFromLowToHigh()
        {
            Kit.OnUi(delegate
            {
                // The page lists High (2 MB) before Low (1 MB), plus an MP4 (3 MB). The box must
                // drop the MP4 and put Low first.
                DownloadForm window = openDownloadForm("title=Clip\nstream=High|FLV|high.flv\nstream=Low|FLV|low.flv\nstream=Medium|MP4|medium.mp4\n",
                    "low.flv", "high.flv", "medium.mp4");
                ComboBox qualities = Kit.Field<ComboBox>(window, "_qualityComboBox");

                Assert.Equal(new[] { "FLV - 1 MB", "FLV - 2 MB" }, qualities.Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(new[] { 4, 10 }, qualities.Items.Cast<ImageComboItem>().Select(i => i.ImageIndex));
                // The offered path ends with the media title and the FLV extension.
                Assert.EndsWith("\\Clip.flv", Kit.Field<TextBox>(window, "_pathBox").Text);
                // A page whose only stream is MP4 opens no download window.
                Assert.Null(openDownloadForm("title=Clip\nstream=Medium|MP4|medium.mp4\n", "medium.mp4"));
            });
        }
    }
}
