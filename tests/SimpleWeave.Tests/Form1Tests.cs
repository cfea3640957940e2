/*
 * Drives the main window and its dialogs as a user would, calling private handlers and reading
 * private fields through reflection. A modal dialog blocks the test thread inside ShowDialog, so
 * Answer is set up first and acts in each expected form from the message loop once that form is on
 * top. Parallel runs are disabled because all tests share the open-forms list, the message loop
 * and the clipboard. Some helpers read Mono's internal fields, so those tests rely on Mono's
 * Windows Forms.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleWeave.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Finds instance members of any access. A missing or renamed name gives null, which then
        /// fails as a NullReferenceException in Get or Call.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static object Get(object target, string name)
        {
            return target.GetType().GetField(name, Members).GetValue(target);
        }
        private static object Call(object target, string name, params object[] args)
        {
            // Exceptions from the called method arrive wrapped in TargetInvocationException, and
            // an overloaded name makes GetMethod throw AmbiguousMatchException.
            return target.GetType().GetMethod(name, Members).Invoke(target, args);
        }
        private static Form1 Start()
        {
            // Showing the form creates its window and lays out its controls, so sizes, drawing and
            // BeginInvoke work; callers dispose the form with using.
            Form1 form = new Form1();
            form.Show();
            return form;
        }
        private static void Toolbar(Form1 form, string item)
        {
            Call(form, "toolStrip1_ItemClicked", null, new ToolStripItemClickedEventArgs((ToolStripItem)Get(form, item)));
        }
        private static void Mouse(Form1 form, string handler, MouseButtons button, int x, int y)
        {
            Call(form, handler, Get(form, "ctrlWeave"), new MouseEventArgs(button, 1, x, y, 0));
        }
        private static byte[,] Weave(Form1 form)
        {
            // Returns the form's own array, not a copy, so writing a cell changes the weave. It is
            // null before any weave exists.
            return (byte[,])Get(form, "_matrix");
        }
        private static void SetWeave(Form1 form, byte[,] matrix)
        {
            // Goes through the form's setter rather than writing _matrix, so follow-up state such
            // as the size label updates as it does after a real open.
            Call(form, "Helper_SetWeave", matrix);
        }

        /// <summary>
        /// Answers the modal forms a user meets, in order: pairs of a form's type name and what the
        /// user does in it. Each answer runs from the message loop once its form is on top.
        /// </summary>
        private static void Answer(params object[] steps)
        {
            int next = 0;
            // True from queueing an answer until that answer starts, so a tick in between cannot
            // answer the same form twice.
            bool pending = false;
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside the nested
            // loop that ShowDialog runs while the test thread waits in it.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The last opened form counts as the one on top, since a dialog opened from Form1
                // comes after it in OpenForms.
                Form top = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
                // Waits while the top form is not the next expected one, for example Form1 before
                // its dialog has appeared. Names are compared without namespace, so Mono's
                // MessageBoxForm matches.
                if (pending || top == null || top.GetType().Name != (string)steps[next])
                {
                    return;
                }
                Action<Form> answer = (Action<Form>)steps[next + 1];
                next += 2;
                pending = true;
                if (next == steps.Length)
                {
                    timer.Dispose();
                }
                // BeginInvoke lets the tick handler return first. pending is cleared before the
                // answer runs, because an answer such as pressing OK may open a message box whose
                // own modal loop blocks it; later ticks must still reach that box.
                top.BeginInvoke((MethodInvoker)delegate { pending = false; answer(top); });
            };
            // Must start before the action that opens the first form, because that action blocks
            // until its dialogs close.
            timer.Start();
        }
        private static void Press(Form dialog, string button)
        {
            ((Button)Get(dialog, button)).PerformClick();
        }
        private static string MessageText(Form box)
        {
            // Mono's message box keeps its text in this field.
            return (string)Get(box, "msgbox_text");
        }
        private static Image MonoClipboardImage()
        {
            // Mono's Clipboard.GetImage gives null for an image that its own process put there, so
            // the image is read from Mono's X11 clipboard store.
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object store = x11.GetField("Clipboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return (Image)Get(store, "image_source");
        }
        private static string TempFile(string extension)
        {
            // A fresh GUID name keeps each test's file apart. The extension matters: the save
            // tests get weave bytes from .wv and an image from .png.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        [Fact]
        public void Start_OpensTheMainWindowLaidOutFromItsResources()
        {
            string title = null;
            int buttonsWithImages = 0;
            Rectangle client = Rectangle.Empty, toolBar = Rectangle.Empty, statusBar = Rectangle.Empty;
            Rectangle panel = Rectangle.Empty, weave = Rectangle.Empty, vScroll = Rectangle.Empty, hScroll = Rectangle.Empty;
            // Answer is set up first because invoking the entry point runs Application.Run, which
            // returns only when the answer closes Form1.
            Answer("Form1", (Action<Form>)(form =>
            {
                title = form.Text;
                client = form.ClientRectangle;
                foreach (ToolStripItem item in ((ToolStrip)Get(form, "toolStrip1")).Items)
                {
                    // Counts only buttons with both an image and a non-empty tooltip, so a missing
                    // resource drops the count below 8.
                    buttonsWithImages += item is ToolStripButton && item.Image != null && item.ToolTipText != "" ? 1 : 0;
                }
                toolBar = ((Control)Get(form, "toolStrip1")).Bounds;
                statusBar = ((Control)Get(form, "statusStrip1")).Bounds;
                panel = ((Control)Get(form, "panel1")).Bounds;
                weave = ((Control)Get(form, "ctrlWeave")).Bounds;
                vScroll = ((Control)Get(form, "ctrlVScroll")).Bounds;
                hScroll = ((Control)Get(form, "ctrlHScroll")).Bounds;
                form.Close();
            }));

            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);

            Assert.Equal("织物组织图", title);
            Assert.Equal(8, buttonsWithImages);
            // Checks the layout: toolbar at the top, status bar at the bottom, the side panel left
            // of the weave between the two bars, and the scroll bars flush against the weave's
            // right and bottom edges.
            Assert.Equal(0, toolBar.Top);
            Assert.Equal(client.Bottom, statusBar.Bottom);
            Assert.True(panel.Right <= weave.Left && panel.Top >= toolBar.Bottom && panel.Bottom <= statusBar.Top);
            Assert.Equal(weave.Right, vScroll.Left);
            Assert.Equal(weave.Bottom, hScroll.Top);
            Assert.True(weave.Top >= toolBar.Bottom && hScroll.Bottom <= statusBar.Top && vScroll.Right <= client.Right);
        }

        [Fact]
        public void NewWeave_MakesAnEmptyWeaveOfTheChosenSizeAndProposesItNextTime()
        {
            using (Form1 form = Start())
            {
                string proposed = null;
                // Records the size the dialog proposes before entering 30 rows and 40 columns.
                Answer("NewWeaveDialog", (Action<Form>)(dlg =>
                {
                    proposed = ((NewWeaveDialog)dlg).RowCount + " × " + ((NewWeaveDialog)dlg).ColCount;
                    ((NumericUpDown)Get(dlg, "ctrlRowCount")).Value = 30;
                    ((NumericUpDown)Get(dlg, "ctrlColCount")).Value = 40;
                    dlg.AcceptButton.PerformClick();
                }));
                Toolbar(form, "ctrlNewWeave");

                Assert.Equal("8 × 8", proposed);
                // Every cell must be zero; the size label pins which count is rows and which is
                // columns.
                Assert.Equal(new byte[30, 40], Weave(form));
                Assert.Equal("30 × 40", ((ToolStripStatusLabel)Get(form, "ctrlWeaveSize")).Text);

                // Marks a cell so the cancelled dialog below can be seen to leave the weave alone.
                // That dialog proposes the current 30 × 40, not the default 8 × 8.
                Weave(form)[0, 0] = 1;
                Answer("NewWeaveDialog", (Action<Form>)(dlg =>
                {
                    proposed = ((NewWeaveDialog)dlg).RowCount + " × " + ((NewWeaveDialog)dlg).ColCount;
                    dlg.CancelButton.PerformClick();
                }));
                Toolbar(form, "ctrlNewWeave");

                Assert.Equal("30 × 40", proposed);
                Assert.Equal(1, Weave(form)[0, 0]);
            }
        }

        [Fact]
        public void Brushes_AFigureAndAColourMakeOneCellByteForEachButton()
        {
            using (Form1 form = Start())
            {
                ((RadioButton)Get(form, "ctrlRed")).Checked = true;
                ((RadioButton)Get(form, "ctrlHollowRound")).Checked = true;
                ((Button)Get(form, "ctrlSetLeft")).PerformClick();
                ((RadioButton)Get(form, "ctrlCyan")).Checked = true;
                ((RadioButton)Get(form, "ctrlCross")).Checked = true;
                ((Button)Get(form, "ctrlSetRight")).PerformClick();

                // Red with hollow round stores 66, the same value Painted uses for that brush. The
                // right brush is its colour flag and figure flag combined with OR.
                Assert.Equal((byte)66, Get(form, "_warpData"));
                Assert.Equal((byte)(UnitData.Cyan | UnitData.Cross), Get(form, "_weftData"));
                // Both the preview and the right-button sample show the last chosen colour at
                // their centre.
                Assert.Equal(Color.Cyan.ToArgb(), CentrePixel((Control)Get(form, "ctrlPreview")));
                Assert.Equal(Color.Cyan.ToArgb(), CentrePixel((Control)Get(form, "ctrlRightShow")));
            }
        }
        private static int CentrePixel(Control panel)
        {
            using (Bitmap image = new Bitmap(panel.Width, panel.Height))
            {
                panel.DrawToBitmap(image, new Rectangle(Point.Empty, panel.Size));
                return image.GetPixel(panel.Width / 2, panel.Height / 2).ToArgb();
            }
        }

        [Fact]
        public void Paint_LeftAndRightButtonsStoreTheirBrushesAndMovingShowsThePosition()
        {
            using (Form1 form = Start())
            {
                SetWeave(form, new byte[10, 12]);
                ((RadioButton)Get(form, "ctrlBlue")).Checked = true;
                ((Button)Get(form, "ctrlSetRight")).PerformClick();
                ToolStripStatusLabel position = (ToolStripStatusLabel)Get(form, "ctrlCurrentPos");

                // At 20 pixels a cell, (45, 25) falls in column 45 / 20 = 2 and row 25 / 20 = 1.
                // That cell takes the left brush, byte 1.
                Mouse(form, "ctrlWeave_MouseDown", MouseButtons.Left, 45, 25);
                // A right-button drag to x 65 reaches column 3 of row 1 and stores the right
                // brush, 4. The status shows that cell 1-based as 2,4.
                Mouse(form, "ctrlWeave_MouseMove", MouseButtons.Right, 65, 25);
                Assert.Equal("2,4", position.Text);
                Mouse(form, "ctrlWeave_MouseMove", MouseButtons.None, 5, 5);
                // x 245 is column 12, one past the last of 12 columns, so nothing is painted and
                // the status reports the position as out of range.
                Mouse(form, "ctrlWeave_MouseMove", MouseButtons.Left, 245, 25);

                Assert.Equal(1, Weave(form)[1, 2]);
                Assert.Equal(4, Weave(form)[1, 3]);
                Assert.Equal(0, Weave(form)[0, 0]);
                Assert.Equal("(Out of range)", position.Text);
                Assert.Equal(2, Weave(form).Cast<byte>().Count(cell => cell != 0));
            }
        }

        /// <summary>
        /// A 3 × 5 weave with a red hollow round, a blue cross and a cyan solid triangle.
        /// </summary>
        private static byte[,] Painted()
        {
            byte[,] matrix = new byte[3, 5];
            matrix[0, 1] = 66;
            matrix[1, 4] = (byte)(UnitData.Blue | UnitData.Cross);
            matrix[2, 0] = (byte)(UnitData.Cyan | UnitData.SolidTriangle);
            return matrix;
        }
        private static void SaveThroughToolbar(Form1 form, string fileName)
        {
            Answer("SaveWeaveDialog", (Action<Form>)(dlg =>
            {
                ((TextBox)Get(dlg, "ctrlFileName")).Text = fileName;
                Press(dlg, "ctrlOk");
            }));
            Toolbar(form, "ctrlSaveWeave");
        }

        [Fact]
        public void SaveWeaveFile_WritesTheSizesThenOneByteForEachCellRowByRow()
        {
            // An older, longer file of that name is replaced whole.
            string fileName = TempFile(".wv");
            // The expected 23 bytes below can only match if nothing of these 100 bytes remains.
            File.WriteAllBytes(fileName, new byte[100]);
            using (Form1 form = Start())
            {
                SetWeave(form, Painted());
                SaveThroughToolbar(form, fileName);
            }
            byte[] expected = new byte[8 + 15];
            // The sizes are little-endian: rows, 3, in bytes 0 to 3 and columns, 5, in bytes 4 to
            // 7.
            expected[0] = 3;
            expected[4] = 5;
            // Cell (row, column) sits at 8 + row × 5 + column, so (0, 1) is at 9, (1, 4) at 17 and
            // (2, 0) at 18.
            expected[8 + 1] = 66;
            expected[8 + 5 + 4] = (byte)(UnitData.Blue | UnitData.Cross);
            expected[8 + 10] = (byte)(UnitData.Cyan | UnitData.SolidTriangle);
            Assert.Equal(expected, File.ReadAllBytes(fileName));
        }

        [Fact]
        public void OpenWeaveFile_ShowsTheSavedWeaveAgain()
        {
            string fileName = TempFile(".wv");
            using (Form1 form = Start())
            {
                SetWeave(form, Painted());
                SaveThroughToolbar(form, fileName);
                SetWeave(form, new byte[8, 8]);

                // What toolbar Open does with the file that the user picks.
                SetWeave(form, (byte[,])Call(form, "Helper_MatrixFromFile", fileName));

                Assert.Equal(Painted(), Weave(form));
                Assert.Equal("3 × 5", ((ToolStripStatusLabel)Get(form, "ctrlWeaveSize")).Text);
            }
        }

        [Fact]
        public void OpenWeaveFile_RefusesATruncatedOrDamagedFile()
        {
            string fileName = TempFile(".wv");
            using (Form1 form = Start())
            {
                SetWeave(form, Painted());
                SaveThroughToolbar(form, fileName);
                byte[] saved = File.ReadAllBytes(fileName);

                // Leaves 22 bytes, one short of the 23 that 3 × 5 needs, and the reader must
                // return null rather than a partial weave.
                File.WriteAllBytes(fileName, saved.Take(saved.Length - 1).ToArray());
                Assert.Null(Call(form, "Helper_MatrixFromFile", fileName));

                byte[] negative = (byte[])saved.Clone();
                // Byte 3 is the high byte of the little-endian row count, so 0xFF makes the count
                // negative.
                negative[3] = 0xFF;
                File.WriteAllBytes(fileName, negative);
                Assert.Null(Call(form, "Helper_MatrixFromFile", fileName));

                byte[] unknownColour = (byte[])saved.Clone();
                // Byte 10 is cell (0, 2); the test takes 8 as a colour the reader does not know.
                unknownColour[8 + 2] = 8;
                File.WriteAllBytes(fileName, unknownColour);
                Assert.Null(Call(form, "Helper_MatrixFromFile", fileName));
            }
        }

        [Fact]
        public void SaveDialog_WithoutAFileNameWarnsAndStaysOpen()
        {
            string warning = null;
            bool openAgain = false;
            using (Form1 form = Start())
            {
                SetWeave(form, Painted());
                // Three steps in order: OK with no file name, then the warning box, then the
                // dialog shown again, which is cancelled.
                Answer("SaveWeaveDialog", (Action<Form>)(dlg => Press(dlg, "ctrlOk")),
                    "MessageBoxForm", (Action<Form>)(box => { warning = MessageText(box); box.Close(); }),
                    "SaveWeaveDialog", (Action<Form>)(dlg => { openAgain = true; Press(dlg, "ctrlCancel"); }));
                Toolbar(form, "ctrlSaveWeave");
            }
            Assert.Equal("文件名无效", warning);
            Assert.True(openAgain);
        }

        [Fact]
        public void RangeChecks_AcceptARangeEndingOnTheLastRowAndRefuseOneRowMore()
        {
            byte[,] matrix = new byte[10, 4];
            // With 10 rows, 8 + 2 = 10 ends exactly at the edge, while 8 + 3 = 11 passes it.
            Range last = new Range(8, 0, 2, 4);
            Range longer = new Range(8, 0, 3, 4);
            using (SaveWeaveDialog dlg = new SaveWeaveDialog(matrix, ref last))
            using (Form1 form = Start())
            {
                // Form1 checks ranges against its current weave, so it gets the same 10 × 4
                // matrix; both checks must agree.
                SetWeave(form, matrix);
                Assert.True(dlg.Helper_IsRangeValid(ref last));
                Assert.False(dlg.Helper_IsRangeValid(ref longer));
                Assert.True(form.Helper_IsRangeValid(ref last));
                Assert.False(form.Helper_IsRangeValid(ref longer));
            }
        }

        /// <summary>
        /// A 40 × 40 weave with a red cell at (0,0), scrolled down 3 rows: the picture must start
        /// at the weave's origin and fill every cell.
        /// </summary>
        private static Form1 ScrolledRedCorner()
        {
            Form1 form = Start();
            byte[,] matrix = new byte[40, 40];
            matrix[0, 0] = (byte)UnitData.Red;
            // The next line scrolls three rows down, so a picture taken from the view would begin
            // at row 3 and miss the red cell.
            SetWeave(form, matrix);
            ((ScrollBar)Get(form, "ctrlVScroll")).Value = 3;
            return form;
        }
        private static void AssertWholeWeave(Bitmap image)
        {
            // 40 rows of 20 pixels plus one pixel gives 801; the full height shows the picture is
            // not cut to the view.
            Assert.Equal(40 * 20 + 1, image.Height);
            // (10, 10) is the middle of cell (0, 0), so the picture starts at the weave's origin.
            // The next check shows the last row's first cell is drawn too, and is empty.
            Assert.Equal(Color.Red.ToArgb(), image.GetPixel(10, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), image.GetPixel(10, 39 * 20 + 10).ToArgb());
            // x 160 lies on the border between columns 7 and 8, which is drawn black.
            Assert.Equal(Color.Black.ToArgb(), image.GetPixel(8 * 20, 30).ToArgb());
        }

        [Fact]
        public void ExportImage_DrawsTheWholeWeaveFromItsOriginWhateverTheScroll()
        {
            string fileName = TempFile(".png");
            using (Form1 form = ScrolledRedCorner())
            {
                SaveThroughToolbar(form, fileName);
            }
            using (Bitmap image = new Bitmap(fileName))
            {
                AssertWholeWeave(image);
            }
        }

        [Fact]
        public void Copy_PutsTheWholeWeaveOnTheClipboardWithCtrlC()
        {
            using (Form1 form = ScrolledRedCorner())
            {
                Clipboard.Clear();
                Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.C));
                // Ctrl+C reaches the form's key handler. Mono's store is read only when GetImage
                // gives null.
                using (Bitmap image = (Bitmap)(Clipboard.GetImage() ?? MonoClipboardImage()))
                {
                    AssertWholeWeave(image);
                }
            }
        }

        [Fact]
        public void Zoom_StepsByOneAndStopsAtTheMinAndMaxRatio()
        {
            using (Form1 form = Start())
            {
                Toolbar(form, "ctrlZoomIn");
                Assert.Equal(4, Get(form, "_ratio"));
                SetWeave(form, new byte[8, 8]);
                Toolbar(form, "ctrlZoomIn");
                Assert.Equal(5, Get(form, "_ratio"));
                // Twelve more steps would reach 17, so ending at 10 shows the upper stop. Twelve
                // steps back from 10 would reach -2, so 1 shows the lower stop.
                for (int i = 0; i < 12; i++)
                {
                    Toolbar(form, "ctrlZoomIn");
                }
                Assert.Equal(10, Get(form, "_ratio"));
                for (int i = 0; i < 12; i++)
                {
                    Toolbar(form, "ctrlZoomOut");
                }
                Assert.Equal(1, Get(form, "_ratio"));
            }
        }

        [Fact]
        public void Options_TakeEffectWithOrWithoutAWeave()
        {
            using (Form1 form = Start())
            {
                Answer("WeaveRatioDialog", (Action<Form>)(dlg =>
                {
                    ((WeaveRatioDialog)dlg).CurrentRatio = 2;
                    ((WeaveRatioDialog)dlg).BlockSize = new Dimension(4, 4);
                    dlg.AcceptButton.PerformClick();
                }));
                Toolbar(form, "ctrlOptions");
                Assert.Equal(2, Get(form, "_ratio"));
                Assert.Null(Weave(form));

                SetWeave(form, new byte[100, 100]);
                ScrollBar vScroll = (ScrollBar)Get(form, "ctrlVScroll");
                // At ratio 2 a cell is 10 pixels tall, so a page is the view height divided by 10;
                // for example, 400 pixels give 40 rows.
                Assert.Equal(((Control)Get(form, "ctrlWeave")).Height / 10, vScroll.LargeChange);
                vScroll.Value = 5;
                Answer("WeaveRatioDialog", (Action<Form>)(dlg =>
                {
                    ((WeaveRatioDialog)dlg).CurrentRatio = 5;
                    dlg.AcceptButton.PerformClick();
                }));
                Toolbar(form, "ctrlOptions");
                // At ratio 5 cells are 25 pixels, so the page shrinks (400 / 25 = 16 rows) and the
                // scroll returns to 0.
                Assert.Equal(((Control)Get(form, "ctrlWeave")).Height / 25, vScroll.LargeChange);
                Assert.Equal(0, vScroll.Value);
                Assert.Equal(new Dimension(4, 4), Get(form, "_blockSize"));
            }
        }

        [Fact]
        public void Options_ACurrentRatioOutsideMinAndMaxWarnsAndStaysOpen()
        {
            string warning = null;
            bool openAgain = false;
            using (Form1 form = Start())
            {
                // A minimum of 5 puts the current ratio outside the allowed span, so OK warns and
                // the dialog reopens; cancelling then leaves the minimum at 1.
                Answer("WeaveRatioDialog", (Action<Form>)(dlg =>
                {
                    ((WeaveRatioDialog)dlg).MinRatio = 5;
                    dlg.AcceptButton.PerformClick();
                }),
                    "MessageBoxForm", (Action<Form>)(box => { warning = MessageText(box); box.Close(); }),
                    "WeaveRatioDialog", (Action<Form>)(dlg => { openAgain = true; dlg.CancelButton.PerformClick(); }));
                Toolbar(form, "ctrlOptions");
                Assert.Equal(1, Get(form, "_minRatio"));
            }
            Assert.Equal("初始值必须在尺寸系数之间", warning);
            Assert.True(openAgain);
        }

        [Fact]
        public void About_OpensOverTheMainWindowAndCloses()
        {
            string title = null;
            using (Form1 form = Start())
            {
                Answer("About", (Action<Form>)(dlg => { title = dlg.Owner.Text + "/" + dlg.Text; dlg.AcceptButton.PerformClick(); }));
                Toolbar(form, "ctrlHelp");
            }
            Assert.Equal("织物组织图/关于", title);
        }

        [Fact]
        public void Scroll_ScrollBarsArrowKeysAndWheelMoveTheView()
        {
            using (Form1 form = Start())
            {
                SetWeave(form, new byte[100, 100]);
                ScrollBar vScroll = (ScrollBar)Get(form, "ctrlVScroll");
                ScrollBar hScroll = (ScrollBar)Get(form, "ctrlHScroll");
                vScroll.Value = 10;
                hScroll.Value = 20;
                // With the view scrolled to row 10, column 20, the cell under (5, 5) is (10, 20).
                Mouse(form, "ctrlWeave_MouseDown", MouseButtons.Left, 5, 5);
                Assert.Equal(1, Weave(form)[10, 20]);

                // Each arrow key moves one row or column: Down gives row 11 and Right gives column
                // 21.
                Call(form, "ProcessDialogKey", Keys.Down);
                Call(form, "ProcessDialogKey", Keys.Right);
                Assert.Equal(11, vScroll.Value);
                Assert.Equal(21, hScroll.Value);

                // A delta of -360 is three notches down, moving 3 rows to 14; +120 moves one row
                // back up.
                Call(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -3 * 120));
                Assert.Equal(14, vScroll.Value);
                Call(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal(13, vScroll.Value);
                // At 0 a wheel-up stays put, and at Maximum a wheel-down stays put.
                vScroll.Value = 0;
                Call(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                Assert.Equal(0, vScroll.Value);
                vScroll.Value = vScroll.Maximum;
                Call(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(vScroll.Maximum, vScroll.Value);
            }
        }
    }
}
