/*
 * A Windows Forms dialog that lets the user pick a quality and an output file for one media item
 * held by a DownloadManager. The constructor reads the parser's MediaInfo and fills the title,
 * thumbnail, duration, quality list and default path. The quality list is sorted and filtered in
 * place, so combo box indexes line up with MediaInfo.QualityInfos. The path box, combo box and
 * browse dialog keep the file extension matched to the selected container. The download click
 * records the choice on the manager and in the registry, then closes the form.
 */
namespace gui
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using CommonLib;
    using gui.Model;
    using gui.Util;
    using ImageCombo;
    using RegistryLib;


    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Maps each known QualityType string to a rank, which is both the sort key in
        /// loadQualities and the index of its icon in _imageList.
        /// </summary>
        private Dictionary<string, int> _qualities;
        private DownloadManager _manager;
        /// <summary>
        /// Created in code by loadComboBox, not in InitializeComponent, and null until that method
        /// runs.
        /// </summary>
        private ImageCombo _qualityComboBox;

        public DownloadForm(DownloadManager manager)
        {
            _manager = manager;

            initQualities();
            InitializeComponent();

            MediaInfo mediaInfo = _manager.LibParser.getMediaInfo();
            
            string title = mediaInfo.Title.Clone() as string;

            // The order matters: loadComboBox must create the combo box before loadQualities fills
            // it. loadOutputPath reads the selected item, so it must come after loadQualities.
            loadTitle(title);
            loadThumbnail(mediaInfo.ThumbUrl);
            loadComboBox();
            loadQualities(mediaInfo);
            loadDuration(mediaInfo.Duration);
            loadOutputPath(mediaInfo.Title);

            // Shows the form without blocking, but the constructor returns only after the
            // thumbnail download in loadThumbnail has finished.
            Visible = true;
        }

        private void initQualities()
        {
            _qualities = new Dictionary<string, int> 
            { 
                {"Normal Mobile", 0}, 
                {"High Mobile", 1}, 
                {"Original", 2},
                {"Низкое качество", 3},
                {"Low", 4},
                {"Среднее качество", 5},
                {"Medium", 6},
                {"Normal", 7},
                {"Good", 8},
                {"Высокое качество", 9},
                {"High", 10},
                {"HD качество", 11},
                {"Best", 12}
            };
        }

        private void loadOutputPath(string fileName)
        {
            string basePath = string.Empty;

            // Reuses the folder saved by the last successful download click; a failed read or an
            // empty value falls back to a fixed folder under My Documents.
            if (RegistryProcessor.getFromRegistry(Common.REGISTRY_PATH_COMMON, Common.REGISTRY_PATH_NAME, ref basePath, RegistryProcessor.RegistryParts.LocalMachine)
                != State.ErrorCode.Success || string.IsNullOrEmpty(basePath))
            {
                basePath = string.Format(@"{0}\{1}",
                    Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "SyteTia.com");
            }

            // Created up front so the default path in the box points at an existing folder.
            if (!Directory.Exists(basePath))
            {
                Directory.CreateDirectory(basePath);
            }

            string extension = string.Empty;

            // With nothing selected (an empty quality list) the path box stays empty, and the
            // download click then does nothing. Example: item "FLV - 12 MB" and title "Clip" give
            // basePath\Clip.flv. Assigning Text runs _pathBox_TextChanged, which strips characters
            // such as ? and : from the file name.
            if (_qualityComboBox.SelectedItem != null)
            {
                if (_qualityComboBox.SelectedItem.ToString().Contains("FLV"))
                {
                    extension = "flv";
                }
                else if (_qualityComboBox.SelectedItem.ToString().Contains("MP4"))
                {
                    extension = "mp4";
                }
                else if (_qualityComboBox.SelectedItem.ToString().Contains("3GP"))
                {
                    extension = "3gp";
                }
                else
                {
                    extension = "out";
                }

                _pathBox.Text = string.Format(@"{0}\{1}.{2}", basePath, fileName, extension);
            }
        }

        /// <summary>
        /// Returns null when there is no FLV quality, the only kind the form offers, or when
        /// anything throws while building the form, including a QualityType missing from
        /// _qualities during sorting. Callers must handle null.
        /// </summary>
        public static DownloadForm Instance(DownloadManager manager)
        {
            try
            {
                MediaInfo info = manager.LibParser.getMediaInfo();
                if (info != null && info.QualityInfos != null && info.QualityInfos.Exists(delegate(QualityInfo quality)
                    {
                        return quality.ContainetType == ContainerType.FLV;
                    }))
                {
                    return new DownloadForm(manager);
                }

                return null;
            }
            catch
            {
            }
            return null;
        }

        private void _downloadButton_Click(object sender, EventArgs e)
        {
            // An empty box, including one cleared by a failed browse, leaves the form open with no
            // message.
            if (string.IsNullOrEmpty(_pathBox.Text))
                return;

            try
            {
                // Only the folder is stored, so the next form opens in the same directory through
                // loadOutputPath, with a name taken from its own title.
                RegistryProcessor.setToRegistry(Common.REGISTRY_PATH_COMMON, Common.REGISTRY_PATH_NAME, Path.GetDirectoryName(_pathBox.Text), RegistryProcessor.RegistryParts.LocalMachine);

                // SelectedIndex addresses QualityInfos directly because loadQualities sorted and
                // filtered that same list in place and added items in its order; the two stay
                // aligned only while nothing else edits the list. An index of -1 throws and is
                // caught below.
                _manager.LibParser.getMediaInfo().QualityInfos[_qualityComboBox.SelectedIndex].OutputPath = _pathBox.Text;
                _manager.SelectedInfo = _manager.LibParser.getMediaInfo().QualityInfos[_qualityComboBox.SelectedIndex];
            }
            catch
            {
                // The form stays open, so the path or quality can be corrected.
                MessageBox.Show("Не удалось начать загрузку", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Close();
        }

        private void loadTitle(string title)
        {
            if (string.IsNullOrEmpty(title))
                return;

            try
            {
                // Trims one character at a time until the reported length fits
                // Common.TITLE_LENGTH, then drops three more and appends "...", so the ellipsis
                // takes the room of the removed characters. A title that shrinks below three
                // characters makes Substring throw, and the catch shows a fallback text.
                if (Converter.getStringLength(title, _titleLabel.Font) > Common.TITLE_LENGTH)
                {
                    while (Converter.getStringLength(title, _titleLabel.Font) > Common.TITLE_LENGTH)
                    {
                        title = title.Substring(0, (title.Length - 1));
                    }

                    title = title.Substring(0, (title.Length - 3));
                    title = string.Format("{0}...", title);
                }

                _titleLabel.Text = title;
            }
            catch
            {
                _titleLabel.Text = "Title undefined";
            }
        }

        private void loadThumbnail(string thumbPath)
        {
            if (string.IsNullOrEmpty(thumbPath))
                return;

            try
            {
                // The request runs on the UI thread inside the constructor, so a slow server
                // delays the form; any failure leaves the designer's default thumbnail in place.
                WebRequest req = WebRequest.Create(thumbPath);
                Image image;
                using (WebResponse response = req.GetResponse())
                    image = Image.FromStream(response.GetResponseStream());

                // Zoom fits the whole image inside the fixed 70x53 box while keeping its aspect
                // ratio.
                _thumbnailBox.SizeMode = PictureBoxSizeMode.Zoom;
                _thumbnailBox.ClientSize = new Size(_thumbnailBox.Width, _thumbnailBox.Height);
                _thumbnailBox.Image = image;
            }
            catch
            {
            }
        }

        private void loadDuration(int duration)
        {
            try
            {
                _durationLabel.Text = Converter.convertDuration(duration);
                // Moves the label so its right edge meets the thumbnail's; the label is AutoSize,
                // so Width already reflects the new text. Example: thumbnail X 26 and width 70
                // with label width 38 give X = 26 + 32 = 58, right edge 96.
                _durationLabel.Location = new Point((_durationLabel.Location.X + (_thumbnailBox.Width - _durationLabel.Width)),
                    _durationLabel.Location.Y);
            }
            catch
            {
            }
        }

        private void loadComboBox()
        {
            // Images are added in rank order: four for 180p, two each for 240p through 720p, and
            // one for 1080p. Because of this, an image index equal to a quality's _qualities rank
            // picks the matching icon; for example, rank 6 (Medium) shows the 360p icon.
            _imageList = new ImageList();
            _imageList.ColorDepth = ColorDepth.Depth32Bit;
            _imageList.ImageSize = new Size(37, 16);

            _imageList.Images.Add(Resource._180p);
            _imageList.Images.Add(Resource._180p);
            _imageList.Images.Add(Resource._180p);
            _imageList.Images.Add(Resource._180p);
            _imageList.Images.Add(Resource._240p);
            _imageList.Images.Add(Resource._240p);
            _imageList.Images.Add(Resource._360p);
            _imageList.Images.Add(Resource._360p);
            _imageList.Images.Add(Resource._480p);
            _imageList.Images.Add(Resource._480p);
            _imageList.Images.Add(Resource._720p);
            _imageList.Images.Add(Resource._720p);
            _imageList.Images.Add(Resource._1080p);

            _imageList.TransparentColor = Color.Transparent;

            _qualityComboBox = new ImageCombo(Color.FromArgb(255, 255, 255), Color.FromArgb(0xe9, 0xf1, 0xf6));

            {
                this._qualityComboBox.DrawMode = DrawMode.OwnerDrawFixed;
                // DropDownList lets the user pick only listed items, so a selection maps to an
                // entry of QualityInfos.
                this._qualityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                this._qualityComboBox.FormattingEnabled = false;
                this._qualityComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this._qualityComboBox.ForeColor = System.Drawing.Color.Black;
                this._qualityComboBox.ItemHeight = Model.Common.QUALITY_COMBO_BOX_ITEM_HEIGHT;
                this._qualityComboBox.ImageList = _imageList;
                this._qualityComboBox.Location = new System.Drawing.Point(Model.Common.QUALITY_COMBO_BOX_X, Model.Common.QUALITY_COMBO_BOX_Y);
                this._qualityComboBox.Name = "qualityComboBox";
                this._qualityComboBox.Size = new System.Drawing.Size(Model.Common.QUALITY_COMBO_BOX_WIDTH, Model.Common.QUALITY_COMBO_BOX_HEIGHT);
                this._qualityComboBox.Font = new Font("PF Handbook Pro", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                this._qualityComboBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                this._qualityComboBox.SelectedIndexChanged += new System.EventHandler(this._qualityComboBox_SelectedIndexChanged);
                // Added here because the control is not part of the designer layout; its position
                // and size come from the Common constants.
                this.Controls.Add(this._qualityComboBox);
            }
        }

        private void _qualityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a path containing one of the three known extensions is rewritten, so a
            // user-chosen name with another extension, or the .out fallback, is kept. During
            // loadQualities the path box is still empty, so this handler returns at once.
            if (string.IsNullOrEmpty(_pathBox.Text) || (!_pathBox.Text.Contains(".flv")
                && !_pathBox.Text.Contains(".mp4") && !_pathBox.Text.Contains(".3gp")))
                return;

            string extension = string.Empty;

            if (_qualityComboBox.SelectedItem != null)
            {
                if (_qualityComboBox.SelectedItem.ToString().Contains("FLV"))
                {
                    extension = ".flv";
                }
                else if (_qualityComboBox.SelectedItem.ToString().Contains("MP4"))
                {
                    extension = ".mp4";
                }
                else if (_qualityComboBox.SelectedItem.ToString().Contains("3GP"))
                {
                    extension = ".3gp";
                }
                else
                {
                    extension = ".out";
                }

                // Example: D:\v\clip.flv with an MP4 item selected becomes D:\v\clip.mp4. Replace
                // changes every occurrence of the old extension anywhere in the path.
                if (_pathBox.Text.Contains(".flv"))
                {
                    _pathBox.Text = _pathBox.Text.Replace(".flv", extension);
                }
                else if (_pathBox.Text.Contains(".mp4"))
                {
                    _pathBox.Text = _pathBox.Text.Replace(".mp4", extension);
                }
                else if (_pathBox.Text.Contains(".3gp"))
                {
                    _pathBox.Text = _pathBox.Text.Replace(".3gp", extension);
                }
            }
        }

        private void loadQualities(MediaInfo mInfo)
        {
            // QualityInfos must be non-null here; Instance checks that before building the form.
            if (mInfo == null || mInfo.QualityInfos.Count <= 0)
                return;

            // Ascending rank puts the lowest quality first (Normal Mobile before Best), and that
            // item becomes the default selection at index 0.
            mInfo.QualityInfos.Sort(
                delegate(QualityInfo a, QualityInfo b)
                {
                    return _qualities[a.QualityType] >= _qualities[b.QualityType] ? 1 : -1;
                });

            try
            {
                // Walks backwards so RemoveAt does not shift entries that have not been visited
                // yet. This edits the MediaInfo held by the parser, so later readers of
                // QualityInfos see only FLV entries.
                for (int i = (mInfo.QualityInfos.Count - 1); i >= 0; --i)
                {
                    if (mInfo.QualityInfos[i].ContainetType != ContainerType.FLV)
                    {
                        mInfo.QualityInfos.RemoveAt(i);
                    }
                }

                foreach (QualityInfo quality in mInfo.QualityInfos)
                {
                    // Item text is "<container> - <size> MB", which the extension logic searches
                    // for FLV, MP4 or 3GP; the image index is the quality's rank.
                    _qualityComboBox.Items.Add(new ImageComboItem(string.Format("{0} - {1} MB",
                        quality.ContainetType, Converter.convertToMBytes(quality.FileSize)), _qualities[quality.QualityType.ToString()], false));
                }

                // Instance required at least one FLV entry, so index 0 exists after filtering.
                // Setting it raises SelectedIndexChanged before the path box is filled.
                _qualityComboBox.SelectedIndex = 0;
                _qualityComboBox.Update();
            }
            catch (Exception)
            {
            }
        }

        private void _browseButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click starts on the desktop, not at the folder in the current path.
                _saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                // With nothing selected, SelectedItem is null and the call throws, which clears
                // the path box. If no branch matches, the dialog keeps its earlier filter.
                if (_qualityComboBox.SelectedItem.ToString().Contains("FLV"))
                {
                    _saveFileDialog.Filter = "flv files (*.flv)|*.flv";
                }
                else if (_qualityComboBox.SelectedItem.ToString().Contains("MP4"))
                {
                    _saveFileDialog.Filter = "mp4 files (*.mp4)|*.mp4";
                }
                else if (_qualityComboBox.SelectedItem.ToString().Contains("3GP"))
                {
                    _saveFileDialog.Filter = "3gp files (*.3gp)|*.3gp";
                }

                _saveFileDialog.FilterIndex = 1;
                // Restores the process's current directory after the dialog closes.
                _saveFileDialog.RestoreDirectory = true;

                // Cancel leaves the existing path untouched.
                if (_saveFileDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(_saveFileDialog.FileName))
                {
                    _pathBox.Text = _saveFileDialog.FileName;
                }
            }
            catch (Exception)
            {
                _pathBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// The button image follows the pointer. It shows the down image while pressed and the over
        /// image on enter and on release, since the pointer is still on the button. It returns to
        /// normal on leave, and Refresh repaints at once instead of waiting for the next paint.
        /// </summary>
        private void _downloadButton_MouseDown(object sender, MouseEventArgs e)
        {
            this._downloadButton.Image = Resource.DownloadButton_down2;
            this._downloadButton.Refresh();
        }

        private void _downloadButton_MouseEnter(object sender, EventArgs e)
        {
            this._downloadButton.Image = Resource.DownloadButton_over2;
            this._downloadButton.Refresh();
        }

        private void _downloadButton_MouseLeave(object sender, EventArgs e)
        {
            this._downloadButton.Image = Resource.DownloadButton_norm2;
            this._downloadButton.Refresh();
        }

        private void _downloadButton_MouseUp(object sender, MouseEventArgs e)
        {
            this._downloadButton.Image = Resource.DownloadButton_over2;
            this._downloadButton.Refresh();
        }

        /// <summary>
        /// Same image states as the download button, using the browse artwork.
        /// </summary>
        private void _browseButton_MouseDown(object sender, MouseEventArgs e)
        {
            this._browseButton.Image = Resource.Browse_down;
            this._browseButton.Refresh();
        }

        private void _browseButton_MouseEnter(object sender, EventArgs e)
        {
            this._browseButton.Image = Resource.Browse_over;
            this._browseButton.Refresh();
        }

        private void _browseButton_MouseLeave(object sender, EventArgs e)
        {
            this._browseButton.Image = Resource.Browse_norm;
            this._browseButton.Refresh();
        }

        private void _browseButton_MouseUp(object sender, MouseEventArgs e)
        {
            this._browseButton.Image = Resource.Browse_over;
            this._browseButton.Refresh();
        }

        private void _pathBox_TextChanged(object sender, EventArgs e)
        {
            // Only the segment after the last backslash is filtered, so the drive colon and folder
            // names are kept. Example: C:\Docs\Song: Live?.flv becomes C:\Docs\Song Live.flv; dots
            // survive, so the extension stays.
            string[] parts = _pathBox.Text.Split('\\');
            if (parts != null && parts.Length > 0)
            {
                string filteredFileName = parts[parts.Length - 1];

                if (!string.IsNullOrEmpty(filteredFileName))
                {
                    filteredFileName = filteredFileName.Replace("+", "");
                    filteredFileName = filteredFileName.Replace("=", "");
                    filteredFileName = filteredFileName.Replace("]", "");
                    filteredFileName = filteredFileName.Replace("[", "");
                    filteredFileName = filteredFileName.Replace("}", "");
                    filteredFileName = filteredFileName.Replace("{", "");
                    filteredFileName = filteredFileName.Replace(">", "");
                    filteredFileName = filteredFileName.Replace("<", "");
                    filteredFileName = filteredFileName.Replace("%", "");
                    filteredFileName = filteredFileName.Replace("@", "");
                    filteredFileName = filteredFileName.Replace("#", "");
                    filteredFileName = filteredFileName.Replace("*", "");
                    filteredFileName = filteredFileName.Replace("^", "");
                    filteredFileName = filteredFileName.Replace("|", "");
                    filteredFileName = filteredFileName.Replace("?", "");
                    filteredFileName = filteredFileName.Replace("&", "");
                    filteredFileName = filteredFileName.Replace("!", "");
                    filteredFileName = filteredFileName.Replace("\\", "");
                    filteredFileName = filteredFileName.Replace("/", "");
                    filteredFileName = filteredFileName.Replace(",", "");
                    filteredFileName = filteredFileName.Replace(":", "");
                    filteredFileName = filteredFileName.Replace(";", "");
                    filteredFileName = filteredFileName.Replace("\"", "");

                    // Writing the result back raises this handler again; the second pass finds
                    // nothing left to strip and writes the same text.
                    _pathBox.Text = _pathBox.Text.Substring(0, _pathBox.Text.Length - parts[parts.Length - 1].Length) + filteredFileName;
                }
            }
        }
    }
}
