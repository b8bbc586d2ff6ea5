/*
 * Tests the demo window by driving its menu items, toolbar buttons, zoom-ratio box and
 * drag-and-drop handlers, then reading back its title, status labels and the state of its
 * ImageBox. Each test keeps the window it works on in _Form, and xUnit calls Dispose after every
 * test to release it. RunProgram instead starts the program through its assembly entry point and
 * reads the window from a timer tick before closing it. The small helpers below wrap the repeated
 * lookups, clicks and events so that each test reads as a list of user actions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pririlor.Controls;
using Xunit;

namespace ImageBoxDemo.Tests
{
    /// <summary>The jobs of the demo's window, driven through its own controls.</summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Stays null in tests that only go through RunProgram, such as Job01.
        /// </summary>
        Form1 _Form;

        public void Dispose()
        {
            // The null check covers the tests that never set _Form.
            if (_Form != null) _Form.Dispose();
        }

        T Get<T>(string name) => Ui.Get<T>(_Form, name);
        ImageBox Box => Get<ImageBox>("imageBox1");
        void Click(string name) => Get<ToolStripItem>(name).PerformClick();
        string Status(string name) => Get<ToolStripStatusLabel>(name).Text;

        /// <summary>Types text into the zoom-ratio box and presses Enter.</summary>
        void EnterRatio(string text)
        {
            var box = Get<ToolStripTextBox>("tstxtZoomRatio");
            box.Text = text;
            // The key event goes to the TextBox hosted inside the ToolStripTextBox, not to the
            // wrapper item, with Keys.Return as its key.
            Ui.Raise(box.TextBox, "OnKeyDown", new KeyEventArgs(Keys.Return));
        }

        void Drop(params string[] files)
        {
            // The paths go under the FileDrop format as a string array; the arguments that follow
            // are key state 0, point 0,0, and Copy as both allowed and current effect.
            var data = new DataObject(DataFormats.FileDrop, files);
            Ui.Raise(Box, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>Runs the program's Main with args and looks at its window once it is up.</summary>
        static string[] RunProgram(params string[] args)
        {
            // Set by the tick handler; Main only returns after that handler closes the window, so
            // it is filled by the time it is returned.
            string[] seen = null;
            // A WinForms timer ticks through the thread's message loop, so the handler can only
            // run once Main is pumping messages for its window, 50 ms after the start at the
            // earliest.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Stopped first so that the handler runs once, even if another tick is queued.
                timer.Stop();
                // The program's window is expected to be the first open form.
                var form = (Form1)Application.OpenForms[0];
                Rectangle image = Ui.Get<ImageBox>(form, "imageBox1").ImageRectangle;
                Rectangle viewer = Ui.Get<ImageBox>(form, "imageBox1").ViewPortRectangle;
                // Order of the results: 0 the title, 1 the image-size label, 2 the zoomed-size
                // label, 3 the image rectangle, 4 the view port rectangle.
                seen = new[] { form.Text, Ui.Get<ToolStripStatusLabel>(form, "tslImage").Text,
                    Ui.Get<ToolStripStatusLabel>(form, "tslZoomedSize").Text, image.ToString(), viewer.ToString() };
                // Closing the window ends Main's run, which is what lets the Invoke call below
                // return.
                form.Close();
            };
            timer.Start();
            // Main takes a single string[] parameter, so the whole args array is wrapped as the
            // one element of the object[]; the call blocks until the window closes.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args });
            timer.Dispose();
            return seen;
        }

        [Fact]
        public void Job01_StartOpensTheFileGivenOnTheCommandLine()
        {
            string path = Path.Combine(Ui.Folder("big.png:1200x900"), "big.png");

            string[] seen = RunProgram(path);

            Assert.Equal("ImageBox demo - " + path, seen[0]);
            Assert.Equal("Image size{Width=1200, Height=900}", seen[1]);
            // Zoom if larger fits the image to the real viewer, whose height it fills.
            Assert.Equal("{X=231,Y=0,Width=737,Height=553}", seen[3]);
            // The real view port is 1200x553; its ratio 553 / 900 ≈ 0.6144 makes the width 1200 ×
            // 0.6144 ≈ 737.3, kept as 737, and centring gives X = (1200 - 737) / 2 = 231.
            Assert.Equal("{X=0,Y=0,Width=1200,Height=553}", seen[4]);
            Assert.Equal("Zoomed size {Width=737, Height=553}", seen[2]);

            // Started with no arguments, the window shows no path in its title and no image.
            seen = RunProgram();
            Assert.Equal("ImageBox demo", seen[0]);
            Assert.Equal("No image", seen[1]);
        }

        [Fact]
        public void Job02_FileOpenShowsTheImageFilterAndOpensTheChosenFile()
        {
            string folder = Ui.Folder("a.png:30x20", "b.png:40x20");
            _Form = Ui.Show(null);
            string chosen = Path.Combine(folder, "b.png");

            string shown = Ui.Dialog(() => Click("openToolStripMenuItem1"), dialog =>
            {
                var boxes = dialog.Controls.OfType<ComboBox>().ToList();
                // The file-name box is found by its starting text, the dialog's own name, and is
                // given the full path of b.png.
                boxes.Single(c => c.Text == "openFileDialog1").Text = chosen;
                // Pressing Open accepts the typed path, which the form then opens.
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            });

            Assert.Contains("Image files (jpg; png; bmp; ico; gif; tiff)", shown);
            // The filter holds two description|pattern pairs joined by |: image extensions, then
            // all files.
            Assert.Equal("Image files (jpg; png; bmp; ico; gif; tiff)|*.jpg;*.png;*.bmp;*.ico;*.gif;*.tiff|All files (*.*)|*.*",
                Get<OpenFileDialog>("openFileDialog1").Filter);
            Assert.Equal("ImageBox demo - " + chosen, _Form.Text);
            // The 40x20 size tells b.png apart from the 30x20 a.png, proving the chosen file was
            // loaded.
            Assert.Equal(new Size(40, 20), Box.Image.Size);
        }

        [Fact]
        public void Job03_DroppedFilesOpenTheFirst()
        {
            string folder = Ui.Folder("a.png:30x20", "b.png:40x20");
            _Form = Ui.Show(null);
            // Data in the FileDrop format, even with an empty list, starts at effect None and must
            // be raised to Copy.
            var over = new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[0]), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Ui.Raise(Box, "OnDragOver", over);
            // Plain text starts at Copy and must be lowered to None, so only dropped files are
            // accepted.
            var text = new DragEventArgs(new DataObject(DataFormats.Text, "a.png"), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy);
            Ui.Raise(Box, "OnDragOver", text);

            // b.png is listed before a.png, so the title shows that the first path of the drop is
            // the one opened.
            Drop(Path.Combine(folder, "b.png"), Path.Combine(folder, "a.png"));

            Assert.Equal(DragDropEffects.Copy, over.Effect);
            Assert.Equal(DragDropEffects.None, text.Effect);
            Assert.Equal("ImageBox demo - " + Path.Combine(folder, "b.png"), _Form.Text);
        }

        [Fact]
        public void Job04_NavigationWalksTheSupportedImagesOfTheFolder()
        {
            // Two supported images, one text file and an upper-case .GIF, so the walk must skip
            // c.txt yet keep d.GIF.
            string folder = Ui.Folder("a.png:10x10", "b.jpg:1200x900", "c.txt", "d.GIF:10x10");
            _Form = Ui.Show(Path.Combine(folder, "b.jpg"));
            var buttons = new[] { "tsbFirst", "tsbPrevious", "tsbNext", "tsbLast" }.Select(n => Get<ToolStripButton>(n)).ToList();
            // One character per button in First, Previous, Next, Last order, 1 for enabled; "0011"
            // means the first place of the list.
            Func<string> enabled = () => string.Concat(buttons.Select(b => b.Enabled ? "1" : "0"));

            // Side by side in order on the shown strip, which no other strip covers, so that a
            // click at each button's place reaches it.
            var strip = Get<ToolStrip>("tsNavigate");
            Assert.All(buttons, b => Assert.Equal(ToolStripItemPlacement.Main, b.Placement));
            for (int i = 1; i < buttons.Count; i++)
                Assert.True(buttons[i - 1].Bounds.Right <= buttons[i].Bounds.Left, buttons[i].Name + " " + buttons[i].Bounds);
            Assert.True(buttons[3].Bounds.Right <= strip.Width);
            // The other strip must end at or before this strip's left edge.
            Assert.True(Get<ToolStrip>("toolStrip2").Right <= strip.Left);

            // The folder's own order: the first of the list, then each next one to the last.
            Click("tsbFirst");
            // At the first place, First and Previous are off while Next and Last are on.
            Assert.Equal("0011", enabled());
            var walked = new[] { Path.GetFileName(_Form.Text) }.ToList();
            Click("tsbNext");
            Assert.Equal("1111", enabled());
            walked.Add(Path.GetFileName(_Form.Text));
            Click("tsbNext");
            Assert.Equal("1100", enabled());
            walked.Add(Path.GetFileName(_Form.Text));
            // The walk follows the folder's order, which the test does not fix, so the names are
            // sorted before comparing; c.txt is absent and d.GIF is present.
            Assert.Equal(new[] { "a.png", "b.jpg", "d.GIF" }, walked.OrderBy(n => n));

            Click("tsbPrevious");
            // Previous from the last place lands on the middle file.
            Assert.Equal(walked[1], Path.GetFileName(_Form.Text));
            Click("tsbFirst");
            Click("tsbLast");
            // First then Last ends at the third file, whatever place the walk started from.
            Assert.Equal(walked[2], Path.GetFileName(_Form.Text));

            // The image left behind is released.
            Image left = Box.Image;
            Click("tsbPrevious");
            // A GDI+ Image that has been disposed throws ArgumentException when its Width is read.
            Assert.Throws<ArgumentException>(() => left.Width);

            // A path that differs from a file's only in case takes that file's place.
            Assert.Null(Ui.Dialog(() => Drop(Path.Combine(folder, walked[0].ToUpperInvariant())), shows: false));
            // The title carries the file's own casing, not the upper-cased path that was dropped.
            Assert.Equal("ImageBox demo - " + Path.Combine(folder, walked[0]), _Form.Text);
            // The matched file is back at the first place, so the buttons read as they did there.
            Assert.Equal("0011", enabled());

            // A dropped folder has no place in the list, so there is nothing to step to.
            Click("tsbNext");
            Ui.Dialog(() => Drop(folder));
            Assert.Equal("0000", enabled());
        }

        [Fact]
        public void Job05_AFileThatCannotBeOpenedIsReportedAndClearsTheViewer()
        {
            string folder = Ui.Folder("a.png:10x10", "c.txt");
            _Form = Ui.Show(Path.Combine(folder, "a.png"));

            // c.txt is in the same folder as a.png but cannot be read as an image.
            string message = Ui.Dialog(() => Drop(Path.Combine(folder, "c.txt")));

            // The message holds the path, a newline, then the reason.
            Assert.Contains(Path.Combine(folder, "c.txt") + "\ncouldn't be opened. It may be of invalid format.", message);
            // The viewer, title and image label all return to the empty state rather than keeping
            // a.png.
            Assert.Null(Box.Image);
            Assert.Equal("ImageBox demo", _Form.Text);
            Assert.Equal("No image", Status("tslImage"));
            // A file of no supported kind is walked with every file of its folder, here two.
            Assert.True(Get<ToolStripButton>("tsbFirst").Enabled ^ Get<ToolStripButton>("tsbLast").Enabled);
        }

        [Fact]
        public void AMissingFileIsReportedAsNotFound()
        {
            string folder = Ui.Folder("a.png:10x10");
            _Form = Ui.Show(null);

            // gone.png is not among the files of the folder.
            string message = Ui.Dialog(() => Drop(Path.Combine(folder, "gone.png")));

            Assert.Contains("File:\n" + Path.Combine(folder, "gone.png") + "\nwas not found!", message);
            // The title keeps its no-image form.
            Assert.Equal("ImageBox demo", _Form.Text);
        }

        [Fact]
        public void TheZoomRatioAndZoomedSizeFollowEachNewImageAndStretch()
        {
            string folder = Ui.Folder("a.png:1600x1200");
            _Form = Ui.Show(Path.Combine(folder, "a.png"));
            // Zoom if larger on 1600x1200 in a 553-high view port gives 553 / 1200 ≈ 0.4608333.
            Assert.Equal("0.4608333", Get<ToolStripTextBox>("tstxtZoomRatio").Text);
            string small = Path.Combine(folder, "small.png");
            // Written into the folder after the window is up, as the image to drop next.
            new Bitmap(100, 50).Save(small);

            Drop(small);
            // 100x50 fits inside the viewer, so zoom if larger leaves it at ratio 1.
            Assert.Equal("1", Get<ToolStripTextBox>("tstxtZoomRatio").Text);
            Assert.Equal("Zoomed size {Width=100, Height=50}", Status("tslZoomedSize"));

            Click("stretchToViewerToolStripMenuItem");
            // Once stretched, the zoomed size equals the view port's size.
            Assert.Equal("Zoomed size " + Box.ViewPortRectangle.Size, Status("tslZoomedSize"));
        }

        [Fact]
        public void ExactFitsOfTheViewerEndWithTheImageAtTheViewersSize()
        {
            _Form = Ui.Show(Path.Combine(Ui.Folder("a.png:1200x900"), "a.png"));

            Click("touchViewerFromOutsideToolStripMenuItem");
            // Taken while touching from outside has a scrollbar showing, so this view port is
            // narrower than the full control.
            Size viewer = Box.ViewPortRectangle.Size;
            Click("stretchToViewerToolStripMenuItem");

            // Stretched to the view port beside the vertical scrollbar that touching from outside
            // had shown, then shown at ratio 1 with no scrollbar left.
            Assert.Equal(1f, Box.ZoomRatio);
            Assert.Equal(viewer, Box.ImageRectangle.Size);
            Assert.Equal(Box.ViewPortRectangle.Height, Box.ImageRectangle.Height);
            Assert.DoesNotContain(Box.Controls.OfType<ScrollBar>(), b => b.Visible);
        }

        [Fact]
        public void AZeroZoomRatioIsShownAndZoomedBackFrom()
        {
            _Form = Ui.Show(Path.Combine(Ui.Folder("a.png:100x50"), "a.png"));

            // A ratio of 0 collapses the drawn image; the pixel label must then report it instead
            // of dividing by zero.
            EnterRatio("0");
            Ui.Raise(Box, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 15, 9, 0));
            Assert.Equal("Pixel {Zero Zoom Ratio!}", Status("tslImagePixelLocation"));

            EnterRatio("2");
            // Zooming from 0 to 2 still gives twice 100x50.
            Assert.Equal(new Size(200, 100), Box.ImageRectangle.Size);
        }

        [Fact]
        public void Job06_ZoomOptionsSetTheModesAndFollowThemWithCheckMarks()
        {
            _Form = Ui.Show(null);
            // Menu items and modes are parallel arrays: item i sets mode i.
            var zoomItems = new[] { "noZoomToolStripMenuItem", "zoomIfLargerToolStripMenuItem",
                "touchViewerFromInsideToolStripMenuItem", "touchViewerFromOutsideToolStripMenuItem" };
            var modes = new[] { ImageZoomMode.None, ImageZoomMode.ZoomIfLarger,
                ImageZoomMode.TouchViewerFromInside, ImageZoomMode.TocuhViewerFromOutside };

            for (int i = 0; i < modes.Length; i++)
            {
                Click(zoomItems[i]);
                Assert.Equal(modes[i], Box.ZoomMode);
                // After each click, only the clicked item is checked.
                Assert.Equal(zoomItems.Select(n => n == zoomItems[i]), zoomItems.Select(n => Get<ToolStripMenuItem>(n).Checked));
            }

            Click("stretchToViewerToolStripMenuItem");
            Assert.Equal(ImageStretchMode.StretchToViewerRatio, Box.StretchMode);
            Assert.False(Get<ToolStripMenuItem>("keepAspectRatioToolStripMenuItem").Checked);
            // Set on the control, not through the menu, so the checks below prove the menu follows
            // the control's own changes.
            Box.StretchMode = ImageStretchMode.KeepAspectRatio;
            Assert.True(Get<ToolStripMenuItem>("keepAspectRatioToolStripMenuItem").Checked);
            Assert.False(Get<ToolStripMenuItem>("stretchToViewerToolStripMenuItem").Checked);
        }

        [Fact]
        public void Job07_SwitchZoomModeGoesToNoZoomAndBack()
        {
            _Form = Ui.Show(null);
            Click("touchViewerFromInsideToolStripMenuItem");

            // From touch viewer from inside, the switch goes to no zoom, and the second press
            // restores the mode it left.
            Click("tsbSwitchZoomMode");
            Assert.Equal(ImageZoomMode.None, Box.ZoomMode);
            Assert.True(Get<ToolStripMenuItem>("noZoomToolStripMenuItem").Checked);
            Click("tsbSwitchZoomMode");
            Assert.Equal(ImageZoomMode.TouchViewerFromInside, Box.ZoomMode);
        }

        [Fact]
        public void Job08_ZoomRatioBoxAppliesOnEnterAndOnLeaving()
        {
            _Form = Ui.Show(Path.Combine(Ui.Folder("a.png:100x50"), "a.png"));
            var box = Get<ToolStripTextBox>("tstxtZoomRatio");

            // Enter applies the text: ratio 2 doubles 100x50 to 200x100.
            EnterRatio("2");
            Assert.Equal(2f, Box.ZoomRatio);
            Assert.Equal(new Size(200, 100), Box.ImageRectangle.Size);

            // Focusing the ratio box and then the viewer makes the box lose focus, which must also
            // apply the typed 0.5.
            box.Focus();
            box.Text = "0.5";
            Box.Focus();
            Assert.Equal(0.5f, Box.ZoomRatio);
            Assert.Equal("0.5", box.Text);

            // Text that is not a number leaves the ratio at 0.5 and puts its text back into the
            // box.
            EnterRatio("half");
            Assert.Equal("0.5", box.Text);
            Assert.Equal(0.5f, Box.ZoomRatio);
        }

        [Fact]
        public void Job09_MouseWheelZoomsAroundTheCursor()
        {
            _Form = Ui.Show(Path.Combine(Ui.Folder("a.png:1600x1200"), "a.png"));
            Click("noZoomToolStripMenuItem");
            Point under = new Point(300, 200);
            // Image pixel under the cursor before the wheel: the cursor's offset from the image's
            // corner divided by the ratio.
            PointF before = new PointF((under.X - Box.ImageRectangle.X) / Box.ZoomRatio, (under.Y - Box.ImageRectangle.Y) / Box.ZoomRatio);

            // A delta of 600 is five notches of 120; from ratio 1 they lead to 1.3.
            Ui.Raise(Box, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, under.X, under.Y, 120 * 5));

            Assert.Equal(1.3f, Box.ZoomRatio, 4);
            // The zoom point moves to the cursor.
            Assert.Equal(under, Box.ZoomPoint);
            // The image pixel under the cursor stays there, give or take the pixel lost in rounding.
            Assert.Equal(before.X, (under.X - Box.ImageRectangle.X) / Box.ZoomRatio, 1.0);
            Assert.Equal(before.Y, (under.Y - Box.ImageRectangle.Y) / Box.ZoomRatio, 1.0);
            Assert.Equal("1.3", Get<ToolStripTextBox>("tstxtZoomRatio").Text);
        }

        [Fact]
        public void Job10_QualityListsSetTheModesAndFollowThem()
        {
            _Form = Ui.Show(null);
            var interpolation = Get<ToolStripComboBox>("tscbInterpolationMode");
            var compositing = Get<ToolStripComboBox>("tscbCompositingQuality");
            // InterpolationMode's Invalid member must not be offered in the list.
            Assert.DoesNotContain("Invalid", interpolation.Items.Cast<string>());
            Assert.Equal("Default", compositing.SelectedItem);

            // Choosing list entries by their names must set the matching modes on the control.
            interpolation.SelectedItem = "HighQualityBicubic";
            compositing.SelectedItem = "HighQuality";
            Assert.Equal(InterpolationMode.HighQualityBicubic, Box.InterpolationMode);
            Assert.Equal(CompositingQuality.HighQuality, Box.CompositingQuality);

            // Setting the control directly must move each list to the matching entry.
            Box.InterpolationMode = InterpolationMode.NearestNeighbor;
            Box.CompositingQuality = CompositingQuality.AssumeLinear;
            Assert.Equal("NearestNeighbor", interpolation.SelectedItem);
            Assert.Equal("AssumeLinear", compositing.SelectedItem);
        }

        [Fact]
        public void Job11_RightToLeftMovesTheVerticalScrollbarLeft()
        {
            _Form = Ui.Show(Path.Combine(Ui.Folder("tall.png:100x2000"), "tall.png"));
            // No zoom keeps the 2000-high image taller than the viewer, so the vertical bar shows.
            Click("noZoomToolStripMenuItem");
            var bar = Box.Controls.OfType<VScrollBar>().Single();

            Click("rightToLeftToolStripMenuItem");
            Assert.Equal(RightToLeft.Yes, _Form.RightToLeft);
            Assert.True(Get<ToolStripMenuItem>("rightToLeftToolStripMenuItem").Checked);
            // Right to left moves the bar to the control's left edge, and the view port starts
            // just after the bar.
            Assert.Equal(0, bar.Left);
            Assert.Equal(bar.Width, Box.ViewPortRectangle.X);

            Click("rightToLeftToolStripMenuItem");
            Assert.False(Get<ToolStripMenuItem>("rightToLeftToolStripMenuItem").Checked);
            // Switched back, the bar sits at the view port's right edge.
            Assert.Equal(Box.ViewPortRectangle.Right, bar.Left);
        }

        [Fact]
        public void Job12_AboutShowsTheProgramAndExitCloses()
        {
            _Form = Ui.Show(null);

            string about = Ui.Dialog(() => Click("tsbABout"),
                dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());

            Assert.Contains("About ImageBoxDemo", about);
            // The About text carries the assembly's version after the program name.
            Assert.Contains("ImageBoxDemo " + typeof(Form1).Assembly.GetName().Version, about);
            Click("exitToolStripMenuItem1");
            // Exit hides the window; the test only checks that it is no longer visible.
            Assert.False(_Form.Visible);
        }

        [Fact]
        public void Job13_StatusBarFollowsTheMouseAndTheViewPort()
        {
            _Form = Ui.Show(Path.Combine(Ui.Folder("a.png:1200x900"), "a.png"));

            // At the starting size, with the widest texts the mouse gives over the image, all five
            // labels are on the strip.
            Rectangle image = Box.ImageRectangle;
            // Right - 1 and Bottom - 1 are the last points inside the drawn image, giving the
            // largest pixel numbers the labels can show.
            Ui.Raise(Box, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, image.Right - 1, image.Bottom - 1, 0));
            Assert.Equal("Pixel {X=1197,Y=898}", Status("tslImagePixelLocation"));
            Assert.All(Get<StatusStrip>("statusStrip1").Items.Cast<ToolStripItem>(),
                label => Assert.Equal(ToolStripItemPlacement.Main, label.Placement));

            Click("noZoomToolStripMenuItem");
            // Ratio 2 on 1200x900 is the 2400x1800 zoomed size checked below.
            Box.ZoomRatio = 2;

            Box.ViewPortLocation = new Point(700, 500);
            Ui.Raise(Box, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 15, 9, 0));

            // The viewer label shows the mouse's own position in the control, without the view
            // port offset.
            Assert.Equal("Viewer {X=15,Y=9}", Status("tslViewPortMouseLocation"));
            Assert.Equal("ViewPort {X=700,Y=500}", Status("tslViewPortLocation"));
            Assert.Equal("Zoomed size {Width=2400, Height=1800}", Status("tslZoomedSize"));
            Assert.Equal("Image size{Width=1200, Height=900}", Status("tslImage"));
            // (15 + 700) / 2 and (9 + 500) / 2: the image is drawn from -700, -500.
            Assert.Equal("Pixel {X=357,Y=254}", Status("tslImagePixelLocation"));
        }
    }
}
