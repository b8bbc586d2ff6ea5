/*
 * A demo window around the ImageBox control. An image can be opened from a constructor path, the
 * Open dialog or a drag-drop, and the other files of its folder become a first/previous/next/last
 * list. Toolbar, menu and status-bar events are written into imageBox1 properties, and imageBox1's
 * change events flow back to refresh menu checks, combo selections, the zoom text and the status
 * labels. _Files and _CurrentFileIndex hold the navigation state: OpenNewImageFile and
 * ChangePosition set them, and the navigation buttons read them. The constructor runs
 * InitializeComponent before ExtraInializations and AddHandlers, since both use designer-created
 * items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace ImageBoxDemo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Chains to the path constructor with null, so the form starts with no image.
        /// </summary>
        public Form1()
            : this(null)
        {

        }

        /// <summary>
        /// Builds the form and, when the path is not blank, opens that file and loads its folder
        /// for navigation.
        /// </summary>
        public Form1(string filePath)
        {
            InitializeComponent();

            // Runs before AddHandlers, so the starting state it copies into the combos and menus
            // raises no handler that writes values back into imageBox1.
            ExtraInializations();
            AddHandlers();


            // Opening comes last, after the handlers are attached, so ImageChanged updates the
            // status bar and title for the first image.
            if (!string.IsNullOrWhiteSpace(filePath))
            {
                OpenNewImageFile(filePath);
            }
        }

        /// <summary>
        /// Tags each zoom and stretch menu item with the enum value it stands for; the click
        /// handlers and the mode-changed handlers read these Tags instead of matching items by
        /// name. It then fills the combos and calls the change handlers once to show imageBox1's
        /// starting state.
        /// </summary>
        private void ExtraInializations()
        {
            noZoomToolStripMenuItem.Tag = Pririlor.Controls.ImageZoomMode.None;
            zoomIfLargerToolStripMenuItem.Tag = Pririlor.Controls.ImageZoomMode.ZoomIfLarger;
            touchViewerFromInsideToolStripMenuItem.Tag = Pririlor.Controls.ImageZoomMode.TouchViewerFromInside;
            touchViewerFromOutsideToolStripMenuItem.Tag = Pririlor.Controls.ImageZoomMode.TocuhViewerFromOutside;

            keepAspectRatioToolStripMenuItem.Tag = Pririlor.Controls.ImageStretchMode.KeepAspectRatio;
            stretchToViewerToolStripMenuItem.Tag = Pririlor.Controls.ImageStretchMode.StretchToViewerRatio;

            // Mono sizes a tool strip text box by its text, so the box keeps the 50 pixels of
            // width that Form1.resx gives it.
            tstxtZoomRatio.TextBox.MinimumSize = new Size(50, 0);

            // The combo items are plain enum names; the selection handlers parse them back with
            // Enum.TryParse, and the change handlers select them by ToString, so both directions
            // rely on the same names.
            tscbInterpolationMode.Items.AddRange(Enum.GetNames(typeof(System.Drawing.Drawing2D.InterpolationMode)));
            // Invalid is taken out of the list, so it can never be picked.
            tscbInterpolationMode.Items.Remove(System.Drawing.Drawing2D.InterpolationMode.Invalid.ToString());
            tscbCompositingQuality.Items.AddRange(Enum.GetNames(typeof(System.Drawing.Drawing2D.CompositingQuality)));
            tscbCompositingQuality.Items.Remove(System.Drawing.Drawing2D.CompositingQuality.Invalid.ToString());

            // Calling the handlers directly with EventArgs.Empty mirrors imageBox1's current state
            // into the UI; ImageChanged also refreshes the ratio box and the zoomed size through
            // imageBox1_ZoomRatioChanged.
            imageBox1_ZoomModeChanged(imageBox1, EventArgs.Empty);
            imageBox1_StretchModeChanged(imageBox1, EventArgs.Empty);
            imageBox1_ImageChanged(imageBox1, EventArgs.Empty);
            imageBox1_CompositingQualityChanged(imageBox1, EventArgs.Empty);
            imageBox1_InterpolationModeChanged(imageBox1, EventArgs.Empty);
            Form1_RightToLeftChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each += adds a subscription, so this must run only once, or every handler would run
        /// twice per event.
        /// </summary>
        private void AddHandlers()
        {
            openToolStripMenuItem1.Click += new EventHandler(openToolStripMenuItem_Click);
            rightToLeftToolStripMenuItem.Click += new EventHandler(RtLToolStripMenuItem_Click);
            this.RightToLeftChanged += new EventHandler(Form1_RightToLeftChanged);
            tsbABout.Click += new EventHandler(aboutToolStripMenuItem_Click);
            exitToolStripMenuItem1.Click += new EventHandler(exitToolStripMenuItem1_Click);
            imageBox1.MouseMove += new MouseEventHandler(imageBox1_MouseMove);
            imageBox1.ZoomModeChanged += new EventHandler(imageBox1_ZoomModeChanged);
            imageBox1.ZoomRatioChanged += new EventHandler(imageBox1_ZoomRatioChanged);
            imageBox1.StretchModeChanged += new EventHandler(imageBox1_StretchModeChanged);
            imageBox1.ViewPortLocationChanged += new EventHandler(imageBox1_ViewPortLocationChanged);
            imageBox1.MouseWheel += new MouseEventHandler(imageBox1_MouseWheel);
            imageBox1.ImageChanged += new EventHandler(imageBox1_ImageChanged);
            imageBox1.InterpolationModeChanged += new EventHandler(imageBox1_InterpolationModeChanged);
            imageBox1.CompositingQualityChanged += new EventHandler(imageBox1_CompositingQualityChanged);
            imageBox1.DragOver += new DragEventHandler(imageBox1_DragOver);
            imageBox1.DragDrop += new DragEventHandler(imageBox1_DragDrop);

            tscbInterpolationMode.SelectedIndexChanged += new EventHandler(tscbInterpolationMode_SelectedIndexChanged);
            tscbCompositingQuality.SelectedIndexChanged += new EventHandler(tscbCompositingQuality_SelectedIndexChanged);
            // Validating resets text that doesn't parse, Validated applies a parsed value, and
            // KeyDown lets Enter apply it without leaving the box.
            tstxtZoomRatio.Validating += new CancelEventHandler(tstxtZoomRatio_Validating);
            tstxtZoomRatio.Validated += new EventHandler(tstxtZoomRatio_Validated);
            tstxtZoomRatio.KeyDown += new KeyEventHandler(tstxtZoomRatio_KeyDown);

            // All four zoom items share one handler, which reads the mode from the sender's Tag.
            noZoomToolStripMenuItem.Click += ZoomOptionsToolStripItem_Click;
            zoomIfLargerToolStripMenuItem.Click += ZoomOptionsToolStripItem_Click;
            touchViewerFromInsideToolStripMenuItem.Click += ZoomOptionsToolStripItem_Click;
            touchViewerFromOutsideToolStripMenuItem.Click += ZoomOptionsToolStripItem_Click;

            keepAspectRatioToolStripMenuItem.Click += StretchOptionsToolStripItem_Click;
            stretchToViewerToolStripMenuItem.Click += StretchOptionsToolStripItem_Click;

            tsbFirst.Click += new EventHandler(tsbFirst_Click);
            tsbLast.Click += new EventHandler(tsbLast_Click);
            tsbNext.Click += new EventHandler(tsbNext_Click);
            tsbPrevious.Click += new EventHandler(tsbPrevious_Click);

            tsbSwitchZoomMode.Click += new EventHandler(tsbSwitchZoomMode_Click);
        }

        /// <summary>
        /// The filter is built the first time the dialog is opened and kept on the dialog after
        /// that. Cancelling leaves the current image and the folder list as they are.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(openFileDialog1.Filter))
                openFileDialog1.Filter = GetOpenFileDialogeFilter();

            DialogResult result = openFileDialog1.ShowDialog();

            if (result != System.Windows.Forms.DialogResult.OK)
                return;

            OpenNewImageFile(openFileDialog1.FileName);
        }

        /// <summary>
        /// Keeps the menu check in step with the form's RightToLeft, whether the menu or other code
        /// changed it.
        /// </summary>
        private void Form1_RightToLeftChanged(object sender, EventArgs e)
        {
            rightToLeftToolStripMenuItem.Checked =
                this.RightToLeft == System.Windows.Forms.RightToLeft.Yes;
        }

        /// <summary>
        /// Inherit counts as not Yes, so the first click from Inherit sets Yes. The change raises
        /// RightToLeftChanged, which updates the menu check.
        /// </summary>
        private void RtLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            else
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;

        }

        /// <summary>
        /// Shown modally with this form as owner; a form shown with ShowDialog is not disposed when
        /// it closes, so it is disposed here.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout f = new frmAbout();
            f.ShowDialog(this);
            f.Dispose();
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Parses the selected name back into the enum and applies it; if imageBox1 throws on the
        /// value, the combo is set back to the control's current setting.
        /// </summary>
        void tscbCompositingQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Drawing.Drawing2D.CompositingQuality newCompositingQuality;

            if (Enum.TryParse(tscbCompositingQuality.SelectedItem.ToString(), true, out newCompositingQuality))
            {
                try
                {
                    imageBox1.CompositingQuality = newCompositingQuality;
                }
                catch
                {
                    tscbCompositingQuality.SelectedItem = imageBox1.CompositingQuality.ToString();
                }
            }
        }

        /// <summary>
        /// Same parse-apply-revert pattern as the compositing combo, for the interpolation mode.
        /// </summary>
        void tscbInterpolationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Drawing.Drawing2D.InterpolationMode interpolationMode;

            if (Enum.TryParse(tscbInterpolationMode.SelectedItem.ToString(), true, out interpolationMode))
            {
                try
                {
                    imageBox1.InterpolationMode = interpolationMode;
                }
                catch
                {
                    tscbInterpolationMode.SelectedItem = imageBox1.InterpolationMode.ToString();
                }
            }
        }

        //raised for keepAspectRatioToolStripMenuItem and stretchToViewerToolStripMenuItem
        void StretchOptionsToolStripItem_Click(object sender, EventArgs e)
        {
            //set StretchMode
            imageBox1.StretchMode = (Pririlor.Controls.ImageStretchMode)((ToolStripItem)sender).Tag;
        }

        //raised for each zoom mode ToolStripItem
        void ZoomOptionsToolStripItem_Click(object sender, EventArgs e)
        {
            //set ZoomMode
            imageBox1.ZoomMode = (Pririlor.Controls.ImageZoomMode)((ToolStripItem)sender).Tag;
        }

        /// <summary>
        /// Previous and Next step one place from _CurrentFileIndex; they are disabled while the
        /// index is -1, and ChangePosition enables them again.
        /// </summary>
        void tsbPrevious_Click(object sender, EventArgs e)
        {
            ChangePosition(_CurrentFileIndex - 1);
        }

        void tsbNext_Click(object sender, EventArgs e)
        {
            ChangePosition(_CurrentFileIndex + 1);
        }

        /// <summary>
        /// The last index is one below the count; with 5 files it is 4.
        /// </summary>
        void tsbLast_Click(object sender, EventArgs e)
        {
            ChangePosition(_Files.Length - 1);
        }

        void tsbFirst_Click(object sender, EventArgs e)
        {
            ChangePosition(0);
        }

        /// <summary>
        /// Remembers the mode that was active before switching to None, so the same
        /// button can restore it. Until the first switch it holds the enum's default value.
        /// </summary>
        Pririlor.Controls.ImageZoomMode _OldZoomMode;
        /// <summary>
        /// Toggles between None and the remembered mode: one click saves the active mode and
        /// switches to None, the next click restores it.
        /// </summary>
        void tsbSwitchZoomMode_Click(object sender, EventArgs e)
        {
            if (imageBox1.ZoomMode == Pririlor.Controls.ImageZoomMode.None)
            {
                imageBox1.ZoomMode = _OldZoomMode;
            }
            else
            {
                _OldZoomMode = imageBox1.ZoomMode;
                imageBox1.ZoomMode = Pririlor.Controls.ImageZoomMode.None;
            }
        }

        /// <summary>
        /// Enter applies the typed ratio at once through the same code as Validated; that handler
        /// ignores the sender it is given.
        /// </summary>
        void tstxtZoomRatio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tstxtZoomRatio_Validated(imageBox1, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A parsable value goes to imageBox1.ZoomRatio, whose ZoomRatioChanged rewrites the box
        /// text; otherwise the text falls back to the current ratio. float.TryParse uses the
        /// current culture, so "1,5" reads as 1.5 only where the comma is the decimal separator.
        /// </summary>
        void tstxtZoomRatio_Validated(object sender, EventArgs e)
        {
            float newZoom;
            if (float.TryParse(tstxtZoomRatio.Text, out newZoom))
                imageBox1.ZoomRatio = newZoom;
            else
                tstxtZoomRatio.Text = imageBox1.ZoomRatio.ToString();
        }

        /// <summary>
        /// Only restores the text; e.Cancel is never set, so focus can always leave the box.
        /// </summary>
        void tstxtZoomRatio_Validating(object sender, CancelEventArgs e)
        {
            float newZoom;
            if (!float.TryParse(tstxtZoomRatio.Text, out newZoom))
                tstxtZoomRatio.Text = imageBox1.ZoomRatio.ToString();
        }

        /// <summary>
        /// ImageRectangle's size is the image's drawn size at the current ratio and stretch.
        /// </summary>
        void imageBox1_ZoomRatioChanged(object sender, EventArgs e)
        {
            tstxtZoomRatio.Text = imageBox1.ZoomRatio.ToString();
            tslZoomedSize.Text = "Zoomed size " + imageBox1.ImageRectangle.Size.ToString();

        }

        //Raised when ZoomMode changed to update menu selection
        void imageBox1_ZoomModeChanged(object sender, EventArgs e)
        {
            // Only menu items tagged with an ImageZoomMode are touched, so the stretch items and
            // the separator are skipped; the item whose Tag equals the current mode is checked and
            // the rest are cleared.
            foreach (ToolStripItem item in tsZoomOptions.DropDownItems)
            {
                if ((item is ToolStripMenuItem) && item.Tag != null && item.Tag is Pririlor.Controls.ImageZoomMode)
                {
                    var menuItem = (ToolStripMenuItem)item;
                    menuItem.Checked = imageBox1.ZoomMode == (Pririlor.Controls.ImageZoomMode)item.Tag;
                }
            }
        }

        //Raised when StretchMode changed to update menu selection
        void imageBox1_StretchModeChanged(object sender, EventArgs e)
        {
            // Same check logic as the zoom items, but for items tagged with an ImageStretchMode.
            foreach (ToolStripItem item in tsZoomOptions.DropDownItems)
            {
                if ((item is ToolStripMenuItem) && item.Tag != null && item.Tag is Pririlor.Controls.ImageStretchMode)
                {
                    var menuItem = (ToolStripMenuItem)item;
                    menuItem.Checked = imageBox1.StretchMode == (Pririlor.Controls.ImageStretchMode)item.Tag;
                }
            }

            // A new stretch, like a new image, can resize the image without raising
            // ZoomRatioChanged, so the ratio box and the zoomed size are brought up to date here.
            imageBox1_ZoomRatioChanged(sender, e);
        }

        /// <summary>
        /// Changing the selection raises SelectedIndexChanged, which writes the same value back
        /// into imageBox1.
        /// </summary>
        void imageBox1_CompositingQualityChanged(object sender, EventArgs e)
        {
            tscbCompositingQuality.SelectedItem = imageBox1.CompositingQuality.ToString();
        }

        void imageBox1_InterpolationModeChanged(object sender, EventArgs e)
        {
            tscbInterpolationMode.SelectedItem = imageBox1.InterpolationMode.ToString();
        }

        /// <summary>
        /// Shows the mouse position in control coordinates and the image pixel under it; a zero
        /// ratio gets its own text so nothing is divided by zero.
        /// </summary>
        void imageBox1_MouseMove(object sender, MouseEventArgs e)
        {
            tslViewPortMouseLocation.Text = "Viewer " + e.Location.ToString();

            if (imageBox1.ZoomRatio == 0)
            {
                tslImagePixelLocation.Text = "Pixel {Zero Zoom Ratio!}";
            }
            else
            {
                Point imagePixelLocation = Point.Empty;

                // Maps the mouse position to an image pixel: subtract the image rectangle's
                // offset, then divide by the ratio and truncate. With ZoomRatio 2 and the image
                // drawn from x=10, a mouse at x=15 gives 5 / 2 = 2. Pixel positions are only
                // meaningful when the mouse is inside ImageRectangle; outside it the result can be
                // negative or past the image size.
                imagePixelLocation.X =
                    (int)(
                        (e.X - imageBox1.ImageRectangle.X)
                        / imageBox1.ZoomRatio
                    );
                // The same mapping for Y, using the image rectangle's top edge.
                imagePixelLocation.Y =
                    (int)(
                        (e.Y - imageBox1.ImageRectangle.Y)
                        / imageBox1.ZoomRatio);

                tslImagePixelLocation.Text = "Pixel " + imagePixelLocation.ToString();
            }
        }

        void imageBox1_ViewPortLocationChanged(object sender, EventArgs e)
        {
            tslViewPortLocation.Text = "ViewPort " + imageBox1.ViewPortLocation.ToString();
        }

        /// <summary>
        /// The image is null with no file open and after a load fails, since OpenImageFile then
        /// stores null.
        /// </summary>
        void imageBox1_ImageChanged(object sender, EventArgs e)
        {
            if (imageBox1.Image == null)
            {
                tslImage.Text = "No image";
            }
            else
            {
                tslImage.Text = "Image size" + imageBox1.Image.Size.ToString();
            }

            // See imageBox1_StretchModeChanged.
            imageBox1_ZoomRatioChanged(sender, e);
        }

        /// <summary>
        /// Sets ZoomPoint to the cursor before changing the ratio. A standard wheel notch has a
        /// Delta of 120, which adds 120 / 2000 = 0.06, so a ratio of 1 becomes 1.06 one notch up
        /// and 0.94 one notch down.
        /// </summary>
        void imageBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            imageBox1.ZoomPoint = e.Location;
            imageBox1.ZoomRatio += e.Delta / 2000f;
        }

        /// <summary>
        /// Only the first dropped path is opened, and its folder becomes the navigation list.
        /// </summary>
        void imageBox1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);

                if (fileNames != null)
                    OpenNewImageFile(fileNames[0]);
            }
        }

        /// <summary>
        /// The Copy effect accepts a file drop; any other data gets None, so DragDrop is not raised
        /// for it.
        /// </summary>
        void imageBox1_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Full paths of the opened file's folder, kept only when they have a supported extension
        /// if the opened file has one.
        /// </summary>
        private string[] _Files;
        /// <summary>
        /// Index of the shown file in _Files, or -1 when the shown file is not in the list.
        /// </summary>
        private int _CurrentFileIndex;

        #region helper
        /// <summary>
        /// Opens a file, rebuilds the navigation list from its folder and moves to the file's place
        /// in that list.
        /// </summary>
        private void OpenNewImageFile(string path)
        {
            // The full path is needed because the loop below compares it against the paths
            // returned by Directory.GetFiles, and a relative command-line path would never match.
            // The comparison ignores case, as Windows paths do, but an exact match wins.
            path = Path.GetFullPath(path);

            string folderPath = Path.GetDirectoryName(path);

            if (folderPath[folderPath.Length - 1] != Path.DirectorySeparatorChar)
            {
                folderPath += Path.DirectorySeparatorChar;
            }

            //get files
            _Files = Directory.GetFiles(folderPath);

            // Filtering is done only when the opened file is a supported type; opening any other
            // file keeps every file in the folder, so navigation then steps through all of them.
            if (IsSupportedFormat(path))
                _Files = _Files.Where(file => IsSupportedFormat(file)).ToArray();

            // The loop keeps the last match that ignores case, but breaks at an exact match. With
            // "a.png" and "A.PNG" both in the list, opening "A.PNG" ends on "A.PNG" itself.
            int pathNewIndex = -1;
            for (int i = 0; i < _Files.Length; i++)
            {
                if (string.Equals(_Files[i], path, StringComparison.OrdinalIgnoreCase))
                {
                    pathNewIndex = i;
                    if (_Files[i] == path) break;
                }
            }

            // When the file is not in the list, such as a dropped folder, it is shown without a
            // folder position. _CurrentFileIndex is set to -1 after opening, and the navigation
            // buttons are disabled, as Previous would step to -2.
            if (pathNewIndex < 0 || pathNewIndex >= _Files.Length)
            {
                //open image
                OpenImageFile(path);

                _CurrentFileIndex = -1;
                tsbFirst.Enabled = tsbPrevious.Enabled = tsbNext.Enabled = tsbLast.Enabled = false;
            }
            else
            {
                // ChangePosition loads the image and sets the index and the buttons together.
                ChangePosition(pathNewIndex);
            }
        }

        /// <summary>
        /// Loads and shows one image without touching the navigation state. Any load failure shows
        /// a message and leaves newImgage null, so the box is cleared and the title drops the path.
        /// </summary>
        private void OpenImageFile(string path)
        {
            Image newImgage = null;
            try
            {
                // Image.FromFile keeps the file open while the Image is alive, so the previously
                // shown image is disposed once it is replaced below.
                newImgage = Image.FromFile(path);
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("File:\n" + path + "\nwas not found!");
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show("File:\n" + path + "\ncouldn't be opened. It may be of invalid format.");
            }
            catch (ArgumentException)
            {
                MessageBox.Show("File:\n" + path + "\ncontains invalid characters.");
            }
            catch (Exception)
            {
                //general exception!!
                MessageBox.Show("An unexpected error occured while trying to open file:\n" + path);

            }

            // The new image is assigned before the old one is disposed, so the control never holds
            // a disposed image.
            Image oldImage = imageBox1.Image;
            imageBox1.Image = newImgage;
            if (oldImage != null) oldImage.Dispose();

            //set form title
            if (newImgage == null)
            {
                this.Text = "ImageBox demo";
            }
            else
            {
                this.Text = "ImageBox demo - " + path;
            }
        }

        /// <summary>
        /// fileIndex must be a valid index into _Files. First and Previous are enabled when the
        /// index is above 0, Next and Last when it is below the end: with 3 files at index 2, only
        /// First and Previous are enabled, and a single file disables all four.
        /// </summary>
        private void ChangePosition(int fileIndex)
        {
            var path = _Files[fileIndex];

            OpenImageFile(path);

            _CurrentFileIndex = fileIndex;

            //update Directory navigation buttons (first, previous, next, last)
            tsbFirst.Enabled = fileIndex > 0;
            tsbLast.Enabled = fileIndex < _Files.Length - 1;
            tsbNext.Enabled = tsbLast.Enabled;
            tsbPrevious.Enabled = tsbFirst.Enabled;
        }

        /// <summary>
        /// Dialog filters are pairs of display text and pattern separated by '|', giving two
        /// choices here: the image types and all files.
        /// </summary>
        private string GetOpenFileDialogeFilter()
        {
            string filter = "Image files (jpg; png; bmp; ico; gif; tiff)";
            filter += "|*.jpg;*.png;*.bmp;*.ico;*.gif;*.tiff";

            filter += "|All files (*.*)|*.*";

            return filter;
        }

        /// <summary>
        /// Matches by file-name suffix, ignoring case: "photo.JPG" passes, while ".jpeg" or ".tif"
        /// names do not.
        /// </summary>
        private bool IsSupportedFormat(string file)
        {
            return
                file.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) ||
                file.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ||
                file.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) ||
                file.EndsWith(".ico", StringComparison.OrdinalIgnoreCase) ||
                file.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) ||
                file.EndsWith(".tiff", StringComparison.OrdinalIgnoreCase);
        }

        #endregion
    }
}
