/*
 * Edits a weave grid held as a byte matrix, where each cell packs a figure in its high four bits
 * and a colour in its low four. The radio-button groups compose a cell value, and the two set
 * buttons store it as the value painted by the left or the right mouse button. Clicks and drags
 * write those values into the matrix and redraw only that cell. The weave panel's painting,
 * scrolling, image export and clipboard copy all go through Helper_DrawLines and Helper_DrawUnits
 * over a Range; the scroll bars' Value gives the top-left cell, and _baseUnit times _ratio gives
 * the cell size in pixels. Helper_SetWeave must run after the matrix or the zoom changes, because
 * it sizes the scroll bars from both. Weaves load and save as a raw .wv file: two Int32 sizes,
 * then one byte per cell, row by row.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SimpleWeave
{
	public class Form1 : Form
	{		
		/// <summary>
		/// Every _blockSize-th grid line in each direction is drawn black instead of gray, counted
		/// from the matrix's first row and column.
		/// </summary>
		private Dimension _blockSize = new Dimension(8, 8);
		/// <summary>
		/// Cell size in pixels at ratio 1; a drawn cell is _baseUnit times _ratio, so the defaults
		/// give 20 by 20 pixels.
		/// </summary>
		private Dimension _baseUnit = new Dimension(5, 5);
		/// <summary>
		/// Zoom factor, which the zoom commands keep between _minRatio and _maxRatio.
		/// </summary>
		private int _ratio = 4;
		private int _minRatio = 1;
		private int _maxRatio = 10;
		
		/// <summary>
		/// Null until a weave is created or opened; each cell holds a figure value ORed with a
		/// colour value, as Helper_ComposeUnitData builds it.
		/// </summary>
		private byte[,] _matrix;
        /// <summary>
        /// Value written by the left mouse button; _weftData, which is zero until set, is written
        /// by the right one.
        /// </summary>
        private byte _warpData = 1;
		private byte _weftData;

		private IContainer components;
		private GroupBox ctrlFigure;
		private RadioButton ctrlSolidRect;
		private RadioButton ctrlSolidRound;
		private RadioButton ctrlSolidTriangle;
		private RadioButton ctrlHollowRect;
		private RadioButton ctrlHollowRound;
		private RadioButton ctrlHollowTriangle;
		private Button ctrlSetLeft;
		private Panel ctrlPreview;
		private GroupBox ctrlColor;
		private RadioButton ctrlBlack;
		private RadioButton ctrlWhite;
		private RadioButton ctrlRed;
		private RadioButton ctrlGreen;
		private RadioButton ctrlBlue;
		private Button ctrlSetRight;
		private Panel ctrlLeftShow;
		private Panel ctrlRightShow;
		private RadioButton ctrlCross;
		private ToolStrip toolStrip1;
		private ToolStripButton ctrlNewWeave;
		private ToolStripButton ctrlOpenWeave;
		private ToolStripButton ctrlSaveWeave;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton ctrlOptions;
		private ToolStripButton ctrlCopyToClipboard;
		private ToolStripSeparator toolStripSeparator2;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel ctrlWeaveSize;
		private ToolStripStatusLabel ctrlCurrentPos;
		private Panel panel1;
		private Panel ctrlWeave;
		private ToolStripButton ctrlHelp;
		private ToolStripButton ctrlZoomIn;
		private ToolStripButton ctrlZoomOut;
		private VScrollBar ctrlVScroll;
		private HScrollBar ctrlHScroll;
		private RadioButton ctrlCyan;
		private RadioButton ctrlPink;
		private RadioButton ctrlYellow;

        #region Nested Class & DllImport
        [DllImport("Gdi32.dll")]
		private static extern IntPtr CreateEnhMetaFile(IntPtr refHdc, [MarshalAs(UnmanagedType.LPTStr)]string fileName, IntPtr rect, [MarshalAs(UnmanagedType.LPTStr)]string decription);
		[DllImport("Gdi32.dll")]
		private static extern IntPtr CloseEnhMetaFile(IntPtr hdcEmf);
        #endregion

		#region Initilize & Dispose
		public Form1()
		{
			InitializeComponent();

            // Helper_ComposeUnitData unboxes these tags with (byte) and ORs one figure tag with
            // one colour tag, which Helper_DrawUnit splits again with the masks 240 and 15.
            ctrlSolidRect.Tag = UnitData.SolidRect;
            ctrlSolidRound.Tag = UnitData.SolidRound;
            ctrlSolidTriangle.Tag = UnitData.SolidTriangle;
            ctrlHollowRect.Tag = UnitData.HollowRect;
            ctrlHollowRound.Tag = UnitData.HollowRound;
            ctrlHollowTriangle.Tag = UnitData.HollowTriangle;
            ctrlCross.Tag = UnitData.Cross;

            ctrlBlack.Tag = UnitData.Black;
            ctrlWhite.Tag = UnitData.White;
            ctrlRed.Tag = UnitData.Red;
            ctrlGreen.Tag = UnitData.Green;
            ctrlBlue.Tag = UnitData.Blue;
            ctrlYellow.Tag = UnitData.Yellow;
            ctrlPink.Tag = UnitData.Pink;
            ctrlCyan.Tag = UnitData.Cyan;

            ctrlSolidRect.Checked = true;
            ctrlBlack.Checked = true;
        }
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Command Entry & Keyboard & Mouse Process
		/// <summary>
		/// Delta is 120 per notch, so two notches down (-240) add 2. A move that would leave the
		/// range is dropped whole rather than clamped: from 80, with 81 as the last position, two
		/// notches down are ignored.
		/// </summary>
		private void Form1_MouseWheel(object sender, MouseEventArgs e)
		{
			// One row for each notch: a positive Delta scrolls up, a negative one down.
			int value = ctrlVScroll.Value - e.Delta / 120;
			if (value >= ctrlVScroll.Minimum && value <= ctrlVScroll.Maximum - ctrlVScroll.LargeChange + 1)
			{
				ctrlVScroll.Value = value;
			}
		}
		/// <summary>
		/// keyData includes modifier bits, so an arrow pressed with Shift or Ctrl falls outside
		/// Left..Down and takes the base path.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			// The arrow keys are dialog keys that would move the focus and never reach KeyPreview,
			// so they are handed to Form1_KeyDown here.
			if (keyData >= Keys.Left && keyData <= Keys.Down)
			{
				Form1_KeyDown(this, new KeyEventArgs(keyData));
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
		private void Form1_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyData)
			{
				case Keys.Up:
					// The checks keep Value within Minimum and the last reachable position,
					// Maximum - LargeChange + 1, as the scroll bar itself does.
					if (ctrlVScroll.Value - 1 >= ctrlVScroll.Minimum)
					{
						ctrlVScroll.Value -= 1;
					}
					break;
				case Keys.Down:
					if (ctrlVScroll.Value + 1 <= ctrlVScroll.Maximum - ctrlVScroll.LargeChange + 1)
					{
						ctrlVScroll.Value += 1;
					}
					break;
				case Keys.Left:
					if (ctrlHScroll.Value - 1 >= ctrlHScroll.Minimum)
					{
						ctrlHScroll.Value -= 1;
					}
					break;
				case Keys.Right:
					if (ctrlHScroll.Value + 1 <= ctrlHScroll.Maximum - ctrlHScroll.LargeChange + 1)
					{
						ctrlHScroll.Value += 1;
					}
					break;
                // Ctrl+C reuses the toolbar command; the handler never reads its sender, so null
                // is passed.
                case Keys.Control | Keys.C:
                    toolStrip1_ItemClicked(null, new ToolStripItemClickedEventArgs(ctrlCopyToClipboard));
                    break;
			}
		}
		#endregion

		#region Event Handle For Control
        /// <summary>
        /// Takes the first checked button in each group and ORs their tags; a group with none
        /// checked adds 0. Every child of both group boxes is cast to RadioButton, so the boxes
        /// must hold nothing else.
        /// </summary>
        private byte Helper_ComposeUnitData()
        {
            byte data = 0;
            for (int i = 0; i < ctrlFigure.Controls.Count; i++)
            {
                RadioButton radio = (RadioButton)ctrlFigure.Controls[i];
                if (radio.Checked)
                {
                    data |= (byte)radio.Tag;
                    break;
                }
            }
            for (int i = 0; i < ctrlColor.Controls.Count; i++)
            {
                RadioButton radio = (RadioButton)ctrlColor.Controls[i];
                if (radio.Checked)
                {
                    data |= (byte)radio.Tag;
                    break;
                }
            }
            return data;
        }
        /// <summary>
        /// Shared CheckedChanged handler of all figure and colour buttons; the preview repaints
        /// from the current choice.
        /// </summary>
        private void ctrl_style_CheckedChanged(object sender, EventArgs e)
        {
            ctrlPreview.Invalidate();
        }
        /// <summary>
        /// Stores the composed value for the left button and refreshes its sample panel; cells
        /// already painted keep their values.
        /// </summary>
        private void ctrlSetLeft_Click(object sender, EventArgs e)
        {
            _warpData = Helper_ComposeUnitData();
            ctrlLeftShow.Invalidate();
        }
        private void ctrlSetRight_Click(object sender, EventArgs e)
        {
            _weftData = Helper_ComposeUnitData();
            ctrlRightShow.Invalidate();
        }
        private void ctrlPreview_Paint(object sender, PaintEventArgs e)
        {            
            byte unitData = Helper_ComposeUnitData();
            Rectangle rect = new Rectangle(new Point(0, 0), ctrlPreview.Size);
            Helper_DrawUnit(e.Graphics, unitData, rect);
		}
        private void ctrlLeftShow_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(new Point(0, 0), ctrlLeftShow.Size);
            Helper_DrawUnit(e.Graphics, _warpData, rect);
        }
        private void ctrlRightShow_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(new Point(0, 0), ctrlRightShow.Size);
            Helper_DrawUnit(e.Graphics, _weftData, rect);
        }
		#endregion

		#region I/O Function
		/// <summary>
		/// Needs _matrix set. A range is valid when it is non-empty and lies wholly inside the
		/// matrix: on a 10 by 10 matrix, rIndex 8 with rCount 2 passes and rCount 3 fails.
		/// </summary>
		public bool Helper_IsRangeValid(ref Range range)
		{
			int rowTotalCount = _matrix.GetLength(0);
			int colTotalCount = _matrix.GetLength(1);
            if (range.rIndex >= 0 && range.cIndex >= 0 && range.rCount > 0 && range.cCount > 0 &&
                range.rIndex < rowTotalCount && range.cIndex < colTotalCount && range.rIndex + range.rCount <= rowTotalCount && range.cIndex + range.cCount <= colTotalCount)
			{
				return true;
			}
            return false;
		}
		private bool Helper_MatrixToFile(ref Range range, string fileName)
		{
            if (!Helper_IsRangeValid(ref range))
            {
                return false;
            }

			// Only .wv, in any case, gets the raw format; every other extension is rendered as an
			// image.
			string extension = Path.GetExtension(fileName).ToLower();
			if (extension == ".wv")
			{
				// Layout: row count and column count as Int32 in BitConverter's byte order, then
				// rCount rows of cCount bytes. A 3 by 4 range makes 8 + 12 = 20 bytes.
				MemoryStream stream = new MemoryStream();
				stream.Write(BitConverter.GetBytes(range.rCount), 0, 4);
				stream.Write(BitConverter.GetBytes(range.cCount), 0, 4);
				byte[] rowData = new byte[range.cCount];
				for (int row = 0; row < range.rCount; row++)
				{
					for (int col = 0; col < range.cCount; col++)
					{
						rowData[col] = _matrix[row + range.rIndex, col + range.cIndex];
					}
					stream.Write(rowData, 0, rowData.Length);
				}
				try
				{
					using (FileStream fs = File.Create(fileName))
					{
						// GetBuffer can be longer than the data written, so only Length bytes are
						// copied.
						fs.Write(stream.GetBuffer(), 0, (int)stream.Length);
					}
				}
				catch
				{
					return false;
				}
			}
			else
			{
				// The extra pixel in each direction holds the closing grid line. At 20 pixels per
				// cell, a range of 10 rows and 8 columns gives a 161 by 201 bitmap.
				Image image = new Bitmap(range.cCount * _baseUnit.cCount * _ratio + 1, range.rCount * _baseUnit.rCount * _ratio + 1);
				Graphics gp = Graphics.FromImage(image);
                Helper_DrawLines(gp, ref range);
				Helper_DrawUnits(gp, ref range);
				gp.Dispose();
				try
				{
					// .jpg and .bmp choose their own formats; any other extension gets PNG data.
					image.Save(fileName, extension == ".jpg" ? ImageFormat.Jpeg : extension == ".bmp" ? ImageFormat.Bmp : ImageFormat.Png);
				}
				catch
				{
					return false;
				}
				finally
				{
					image.Dispose();
				}
			}
			return true;
		}
		/// <summary>
		/// Returns null when the file cannot be read, its sizes do not fit, or a cell's colour is
		/// out of range; bytes past the last cell are ignored.
		/// </summary>
		private byte[,] Helper_MatrixFromFile(string fileName)
		{
			FileStream fs = null;
			byte[] bufferAll = null;
			try
			{
				fs = File.OpenRead(fileName);
				bufferAll = new byte[fs.Length];
				fs.Read(bufferAll, 0, (int)fs.Length);
				fs.Close();
			}
			catch
			{
				return null;
			}

			// A file under 8 bytes leaves the rest of the size buffer zero, and the size check
			// below then rejects it, because rowCount * colCount cannot fit in a negative
			// remainder.
			MemoryStream stream = new MemoryStream(bufferAll, false);
			byte[] buffer = new byte[sizeof(int) * 2];
			stream.Read(buffer, 0, 8);
			int rowCount = BitConverter.ToInt32(buffer, 0);
			int colCount = BitConverter.ToInt32(buffer, 4);
			// Sizes that are not positive, or more cells than the file holds, are not a weave.
			if (rowCount <= 0 || colCount <= 0 || (long)rowCount * colCount > bufferAll.Length - 8)
			{
				return null;
			}
			byte[,] matrix = new byte[rowCount, colCount];
			byte[] rowData = new byte[colCount];
			for (int i = 0; i < rowCount; i++)
			{
				stream.Read(rowData, 0, rowData.Length);
				for (int j = 0; j < colCount; j++)
				{
					// A colour above Cyan has no UnitData name for Helper_DrawUnit to draw.
					if ((rowData[j] & 15) > (byte)UnitData.Cyan)
					{
						return null;
					}
					matrix[i, j] = rowData[j];
				}
			}
			return matrix;
		}
		#endregion

		#region Helper
		/// <summary>
		/// Pass null to keep the matrix and only rebuild the view after a zoom or option change;
		/// _matrix must not be null afterwards. Maximum is the row or column count, and LargeChange
		/// is the number of whole cells that fit: a 400-pixel-high panel at 20 pixels per cell
		/// shows 20 rows. Value changes raise ctrl_Scroll_ValueChanged, and the final Invalidate
		/// repaints everything.
		/// </summary>
		private void Helper_SetWeave(byte[,] matrix)
		{
			if (matrix != null)
			{
				_matrix = matrix;
			}
			ctrlVScroll.Minimum = 0;
			ctrlVScroll.Maximum = _matrix.GetLength(0);
			ctrlHScroll.Minimum = 0;
			ctrlHScroll.Maximum = _matrix.GetLength(1);
			ctrlVScroll.LargeChange = ctrlWeave.Height / (_baseUnit.rCount * _ratio);
			ctrlHScroll.LargeChange = ctrlWeave.Width / (_baseUnit.cCount * _ratio);
			ctrlVScroll.Value = 0;
			ctrlHScroll.Value = 0;
			// Tag records whether the bar sits at its last position; ctrl_Scroll_ValueChanged sets
			// it in the same way.
			ctrlVScroll.Tag = false;
			ctrlHScroll.Tag = false;
			ctrlWeaveSize.Text = String.Format("{0} × {1}", _matrix.GetLength(0), _matrix.GetLength(1));
			ctrlWeave.Invalidate();
		}
		#endregion

		#region Commands
		/// <summary>
		/// Each toolbar item is matched by reference; the commands that need a weave do nothing
		/// while _matrix is null.
		/// </summary>
		private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (e.ClickedItem == ctrlNewWeave)
			{
				NewWeaveDialog dlg = null;
				// The dialog starts from 8 by 8, or from the current size once a weave exists;
				// accepting it replaces the matrix with all-zero cells.
				if (_matrix == null)
				{
					dlg = new NewWeaveDialog(8, 8);
				}
				else
				{
					dlg = new NewWeaveDialog(_matrix.GetLength(0), _matrix.GetLength(1));
				}
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					Helper_SetWeave(new byte[dlg.RowCount, dlg.ColCount]);
				}
			}
			else if (e.ClickedItem == ctrlOpenWeave)
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.Filter = "织物组织图(*.wv)|*.wv|所有文件(*.*)|*.*";
				dlg.RestoreDirectory = true;

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// A file that fails to load leaves the current weave in place and shows no
					// message.
					byte[,] matrix = Helper_MatrixFromFile(dlg.FileName);
					if (matrix != null)
					{
						Helper_SetWeave(matrix);
					}
				}
			}
			else if (e.ClickedItem == ctrlSaveWeave)
			{
                if (_matrix == null)
                {
                    return;
                }
                // The dialog starts with the whole matrix selected and may narrow it;
                // Helper_MatrixToFile checks the returned range again.
                Range range = new Range(0, 0, _matrix.GetLength(0), _matrix.GetLength(1));
				SaveWeaveDialog dlg = new SaveWeaveDialog(_matrix, ref range);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
                    range = dlg.SelectedRange;
                    if (!Helper_MatrixToFile(ref range, dlg.FileName))
					{
						MessageBox.Show("保存失败", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
			else if (e.ClickedItem == ctrlZoomIn)
			{
				if (_matrix != null)
				{
					// Zoom steps by one within the limits and goes through Helper_SetWeave, which
					// recomputes the visible cell counts and returns to the top-left.
					if (_ratio < _maxRatio)
					{
						_ratio += 1;
						Helper_SetWeave(null);
					}
				}
			}
			else if (e.ClickedItem == ctrlZoomOut)
			{
				if (_matrix != null)
				{
					if (_ratio > _minRatio)
					{
						_ratio -= 1;
						Helper_SetWeave(null);
					}
				}
			}
			else if (e.ClickedItem == ctrlCopyToClipboard)
			{
                if (_matrix == null)
                {
                    return;
                }
                Range range = new Range(0, 0, _matrix.GetLength(0), _matrix.GetLength(1));
                // Draws the same image as an export of the whole matrix and places it on the
                // clipboard as a bitmap.
                Image image = new Bitmap(range.cCount * _baseUnit.cCount * _ratio + 1, range.rCount * _baseUnit.rCount * _ratio + 1);
                Graphics gp = Graphics.FromImage(image);
                Helper_DrawLines(gp, ref range);
                Helper_DrawUnits(gp, ref range);
                gp.Dispose();
                Clipboard.SetData(DataFormats.Bitmap, image);
			}
			else if (e.ClickedItem == ctrlOptions)
			{
				// Accepting replaces all five settings; the view is rebuilt only when a weave is
				// loaded, since Helper_SetWeave needs one.
				WeaveRatioDialog dlg = new WeaveRatioDialog(_minRatio, _maxRatio, _ratio, _baseUnit, _blockSize);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					_minRatio = dlg.MinRatio;
					_maxRatio = dlg.MaxRatio;
					_ratio = dlg.CurrentRatio;
					_baseUnit = dlg.BaseUnit;
					_blockSize = dlg.BlockSize;
					if (_matrix != null)
					{
						Helper_SetWeave(null);
					}
				}
			}
			else if (e.ClickedItem == ctrlHelp)
			{
				About dlg = new About();
				dlg.ShowDialog(this);
			}
		}
		#endregion

		#region Helper For Drawing
		/// <summary>
		/// False for no weave, an empty one, or an index outside either dimension;
		/// Helper_PointToIndex can give indices past the matrix.
		/// </summary>
		private bool Helper_IsIndexValid(ref Index index)
		{
			if (_matrix == null || _matrix.Length == 0)
			{
				return false;
			}

			if (index.rIndex >= _matrix.GetLength(0) || index.rIndex < 0 || index.cIndex >= _matrix.GetLength(1) || index.cIndex < 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Converts a cell to its pixel rectangle on the weave panel, relative to the scrolled
		/// top-left cell. The rectangle starts one pixel after the grid line and is one pixel
		/// smaller, so it fills the space between lines: with 20-pixel cells and no scroll, cell
		/// (2, 3) gives x 61, y 41 and a size of 19 by 19.
		/// </summary>
		private Rectangle Helper_IndexToRect(ref Index index)
		{
			int rowOffset = ctrlVScroll.Value;
			int colOffset = ctrlHScroll.Value;
			Point start = new Point((index.cIndex - colOffset) * _baseUnit.cCount * _ratio + 1, (index.rIndex - rowOffset) * _baseUnit.rCount * _ratio + 1);
			Size size = new Size(_baseUnit.cCount * _ratio - 1, _baseUnit.rCount * _ratio - 1);
			return new Rectangle(start, size);
		}
		/// <summary>
		/// Inverse of Helper_IndexToRect by integer division: with 20-pixel cells, point (65, 45)
		/// is column 3, row 2, plus the scroll offsets. A point on a grid line maps to the cell
		/// after it.
		/// </summary>
		private Index Helper_PointToIndex(int x, int y)
		{
			int rowOffset = ctrlVScroll.Value;
			int colOffset = ctrlHScroll.Value;
			int rIndex = y / (_baseUnit.rCount * _ratio) + rowOffset;
			int cIndex = x / (_baseUnit.cCount * _ratio) + colOffset;
			return new Index(rIndex, cIndex);
		}
        /// <summary>
        /// Draws rCount + 1 horizontal and cCount + 1 vertical lines from the graphics origin, so
        /// the range's first cell sits at (0, 0). The colour test uses the absolute index: with
        /// blocks of 8 and rIndex 5, local row 3 is absolute row 8 and is drawn black, which keeps
        /// block lines fixed to the matrix while scrolling.
        /// </summary>
        private void Helper_DrawLines(Graphics graphics, ref Range range)
        {
	        Pen pen;
			int remain;
			for (int row = 0; row <= range.rCount; row++)
			{
                Math.DivRem(row + range.rIndex, _blockSize.rCount, out remain);
				if (remain == 0)
				{
					pen = Pens.Black;
				}
				else
				{
					pen = Pens.Gray;
				}
				graphics.DrawLine(pen, 0, row * _baseUnit.rCount * _ratio, range.cCount * _baseUnit.cCount * _ratio, row * _baseUnit.rCount * _ratio);
			}
			for (int col = 0; col <= range.cCount; col++)
			{
				Math.DivRem(col + range.cIndex, _blockSize.cCount, out remain);
				if (remain == 0)
				{
					pen = Pens.Black;
				}
				else
				{
					pen = Pens.Gray;
				}
				graphics.DrawLine(pen, col * _baseUnit.cCount * _ratio, 0, col * _baseUnit.cCount  * _ratio, range.rCount * _baseUnit.rCount * _ratio);
			}
		}
        /// <summary>
        /// The loops run to rCount and cCount inclusive; any index past the matrix is skipped by
        /// Helper_IsIndexValid.
        /// </summary>
        public void Helper_DrawUnits(Graphics graphics, ref Range range)
		{
			for (int row = 0; row <= range.rCount; row++)
			{
				for (int col = 0; col <= range.cCount; col++)
				{
                    Index index = new Index(range.rIndex + row, range.cIndex + col);
					if (Helper_IsIndexValid(ref index))
					{
						// Example: when exporting from column 0 while scrolled to column 10, cell
						// column 3 first gets x = (3 - 10) * 20 + 1 = -139, and the offset of 200
						// moves it to 61.
						Rectangle rect = Helper_IndexToRect(ref index);
						// Helper_IndexToRect places the cell from the scroll position; it is moved to
						// the range's origin, which differs from it only in an export.
						rect.Offset((ctrlHScroll.Value - range.cIndex) * _baseUnit.cCount * _ratio, (ctrlVScroll.Value - range.rIndex) * _baseUnit.rCount * _ratio);
						byte value = _matrix[range.rIndex + row, range.cIndex + col];
						Helper_DrawUnit(graphics, value, rect);
					}
				}
			}
		}
        /// <summary>
        /// The low four bits pick the colour by its UnitData name through Color.FromName, with 0 as
        /// white; the high four bits pick the figure. Every figure except the solid rectangle first
        /// clears the cell to white and draws inside a margin of one fifth per side: a 19-pixel
        /// cell gets a 3-pixel margin and an 11-pixel figure. A figure value with no case draws
        /// nothing.
        /// </summary>
        public void Helper_DrawUnit(Graphics graphics, byte unitData, Rectangle rect)
		{
			byte colorData = (byte)(unitData & 15);
			Color color =  colorData == 0 ? Color.White : Color.FromName(Enum.GetName(typeof(UnitData), colorData));
            UnitData patternData = (UnitData)(unitData & 240);
			Pen pen = new Pen(color);
			SolidBrush brush = new SolidBrush(color);
			switch (patternData)
			{
				case UnitData.HollowRect:
					graphics.FillRectangle(Brushes.White, rect);
					graphics.DrawRectangle(pen, rect.X +  rect.Width / 5, rect.Y + rect.Height / 5, rect.Width * 3 / 5, rect.Height * 3 / 5);
					break;		
				case UnitData.SolidRect:				
					graphics.FillRectangle(brush, rect);
					break;
				case UnitData.HollowRound:					
					graphics.FillRectangle(Brushes.White, rect);
					graphics.DrawEllipse(pen, rect.X + rect.Width / 5, rect.Y + rect.Height / 5, rect.Width * 3 / 5, rect.Height * 3 / 5);
					break;
				case UnitData.SolidRound:					
					graphics.FillRectangle(Brushes.White, rect);
					graphics.FillEllipse(brush, rect.X + rect.Width / 5, rect.Y + rect.Height / 5, rect.Width * 3 / 5, rect.Height * 3 / 5);
					break;
				case UnitData.HollowTriangle:
					graphics.FillRectangle(Brushes.White, rect);
					graphics.DrawPolygon(pen, new Point[]{new Point((rect.Left + rect.Right) / 2, rect.Top + rect.Height / 5), new Point(rect.Left + rect.Width / 5, rect.Bottom - rect.Height / 5), new Point(rect.Right - rect.Width / 5, rect.Bottom - rect.Height / 5)});
					break;
				case UnitData.SolidTriangle:
					graphics.FillRectangle(Brushes.White, rect);
					graphics.FillPolygon(brush, new Point[]{new Point((rect.Left + rect.Right) / 2, rect.Top + rect.Height / 5), new Point(rect.Left + rect.Width / 5, rect.Bottom - rect.Height / 5), new Point(rect.Right - rect.Width / 5, rect.Bottom - rect.Height / 5)});
					break;
				case UnitData.Cross:
					graphics.FillRectangle(Brushes.White, rect);
					graphics.DrawLine(pen, rect.X +  rect.Width / 5, rect.Y + rect.Height / 5, rect.Right - rect.Width / 5, rect.Bottom - rect.Height / 5);
					graphics.DrawLine(pen, rect.Right - rect.Width / 5, rect.Y + rect.Height / 5, rect.X +  rect.Width / 5, rect.Bottom - rect.Height / 5);
				    break;
			}
			pen.Dispose();
			brush.Dispose();
		}
		#endregion

		#region Events Handle For Weave Draw and Mouse Operation
		private void ctrlWeave_Paint(object sender, PaintEventArgs e)
		{
            if (_matrix == null)
            {
                return;
            }
            int rowOffset = ctrlVScroll.Value;
			int colOffset = ctrlHScroll.Value;
			int rowRemain = _matrix.GetLength(0) - rowOffset;
			int colRemain = _matrix.GetLength(1) - colOffset;
			// Draws one partial row and column beyond the whole ones when more remain, otherwise
			// only the rest: 100 rows with 20 visible gives 21 rows at the top and 19 from row 81.
			int drawRow = rowRemain <= ctrlVScroll.LargeChange ? rowRemain : ctrlVScroll.LargeChange + 1;
			int drawCol = colRemain <= ctrlHScroll.LargeChange ? colRemain : ctrlHScroll.LargeChange + 1;
            Range range = new Range(rowOffset, colOffset, drawRow, drawCol);
			Helper_DrawLines(e.Graphics, ref range);
			Helper_DrawUnits(e.Graphics, ref range);
		}
		/// <summary>
		/// Returns to the top-left and recomputes how many whole cells fit, as Helper_SetWeave
		/// does, then repaints.
		/// </summary>
		private void ctrlWeave_SizeChanged(object sender, EventArgs e)
		{
			ctrlVScroll.Value = 0;
			ctrlVScroll.LargeChange = ctrlWeave.Height / (_baseUnit.rCount * _ratio);
			ctrlHScroll.Value = 0;
			ctrlHScroll.LargeChange = ctrlWeave.Width / (_baseUnit.cCount * _ratio);
			ctrlWeave.Invalidate();
		}
		/// <summary>
		/// Shows the 1-based row and column under the cursor; with the left or right button held it
		/// paints as a click does, so dragging paints each cell it passes.
		/// </summary>
		private void ctrlWeave_MouseMove(object sender, MouseEventArgs e)
		{
			Index index = Helper_PointToIndex(e.X, e.Y);
			if (Helper_IsIndexValid(ref index))
			{
				ctrlCurrentPos.Text = String.Format("{0},{1}", index.rIndex + 1, index.cIndex + 1);
			}
			else
			{
				ctrlCurrentPos.Text = "(Out of range)";
			}
			if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
			{
				 ctrlWeave_MouseDown(sender, e);
			}
		}
		/// <summary>
		/// Writes _warpData for the left button and _weftData for the right one, then draws only
		/// that cell straight onto the panel instead of repainting the whole panel.
		/// </summary>
		private void ctrlWeave_MouseDown(object sender, MouseEventArgs e)
		{
			Index index = Helper_PointToIndex(e.X, e.Y);
			if (Helper_IsIndexValid(ref index))
			{
				Graphics graphics = Graphics.FromHwnd(ctrlWeave.Handle);
				if (e.Button == MouseButtons.Left)
				{
					_matrix[index.rIndex, index.cIndex] = _warpData;
				}
				else if (e.Button == MouseButtons.Right)
				{
					_matrix[index.rIndex, index.cIndex] = _weftData;
				}
				Rectangle rect = Helper_IndexToRect(ref index);
				byte unitData = _matrix[index.rIndex, index.cIndex];
                Helper_DrawUnit(graphics, unitData, rect);
				graphics.Dispose();
			}
		}
		/// <summary>
		/// At the last position the whole panel is invalidated, so the background is cleared where
		/// fewer cells are drawn. Elsewhere the visible range is drawn straight onto the panel,
		/// over the old image.
		/// </summary>
		private void ctrl_Scroll_ValueChanged(object sender, EventArgs e)
		{
			if (_matrix == null || _matrix.Length == 0)
			{
				return;
			}

			ScrollBar scrollBar = (ScrollBar)sender;
			if (scrollBar.Value == scrollBar.Maximum - scrollBar.LargeChange + 1)
			{
				ctrlWeave.Invalidate();
				scrollBar.Tag = true;
				return;
			}
			Graphics graphics = Graphics.FromHwnd(ctrlWeave.Handle);
			int rowOffset = ctrlVScroll.Value;
			int colOffset = ctrlHScroll.Value;
			int rowRemain = _matrix.GetLength(0) - rowOffset;
			int colRemain = _matrix.GetLength(1) - colOffset;
			int drawRow = rowRemain <= ctrlVScroll.LargeChange ? rowRemain : ctrlVScroll.LargeChange + 1;
			int drawCol = colRemain <= ctrlHScroll.LargeChange ? colRemain : ctrlHScroll.LargeChange + 1;
            Range range = new Range(rowOffset, colOffset, drawRow, drawCol);
			Helper_DrawLines(graphics, ref range);
			Helper_DrawUnits(graphics, ref range);
			graphics.Dispose();
			scrollBar.Tag = false;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and wires every figure and colour button to
		/// ctrl_style_CheckedChanged and both scroll bars to ctrl_Scroll_ValueChanged. KeyPreview
		/// is set so that Form1_KeyDown sees keys before the focused control does.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.ctrlSetLeft = new Button();
			this.ctrlPreview = new Panel();
			this.ctrlColor = new GroupBox();
			this.ctrlBlack = new RadioButton();
			this.ctrlWhite = new RadioButton();
			this.ctrlRed = new RadioButton();
			this.ctrlGreen = new RadioButton();
			this.ctrlCyan = new RadioButton();
			this.ctrlPink = new RadioButton();
			this.ctrlYellow = new RadioButton();
			this.ctrlBlue = new RadioButton();
			this.ctrlSetRight = new Button();
			this.ctrlLeftShow = new Panel();
			this.ctrlRightShow = new Panel();
			this.ctrlFigure = new GroupBox();
			this.ctrlSolidRect = new RadioButton();
			this.ctrlSolidRound = new RadioButton();
			this.ctrlSolidTriangle = new RadioButton();
			this.ctrlHollowRect = new RadioButton();
			this.ctrlHollowRound = new RadioButton();
			this.ctrlCross = new RadioButton();
			this.ctrlHollowTriangle = new RadioButton();
			this.toolStrip1 = new ToolStrip();
			this.ctrlNewWeave = new ToolStripButton();
			this.ctrlOpenWeave = new ToolStripButton();
			this.ctrlSaveWeave = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.ctrlZoomIn = new ToolStripButton();
			this.ctrlZoomOut = new ToolStripButton();
			this.ctrlCopyToClipboard = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.ctrlOptions = new ToolStripButton();
			this.ctrlHelp = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.ctrlWeaveSize = new ToolStripStatusLabel();
			this.ctrlCurrentPos = new ToolStripStatusLabel();
			this.panel1 = new Panel();
			this.ctrlWeave = new Panel();
			this.ctrlVScroll = new VScrollBar();
			this.ctrlHScroll = new HScrollBar();
			this.ctrlColor.SuspendLayout();
			this.ctrlFigure.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctrlSetLeft
			// 
			resources.ApplyResources(this.ctrlSetLeft, "ctrlSetLeft");
			this.ctrlSetLeft.Name = "ctrlSetLeft";
			this.ctrlSetLeft.Click += new EventHandler(this.ctrlSetLeft_Click);
			// 
			// ctrlPreview
			// 
			this.ctrlPreview.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.ctrlPreview, "ctrlPreview");
			this.ctrlPreview.Name = "ctrlPreview";
			this.ctrlPreview.Paint += new PaintEventHandler(this.ctrlPreview_Paint);
			// 
			// ctrlColor
			// 
			this.ctrlColor.Controls.Add(this.ctrlBlack);
			this.ctrlColor.Controls.Add(this.ctrlWhite);
			this.ctrlColor.Controls.Add(this.ctrlRed);
			this.ctrlColor.Controls.Add(this.ctrlGreen);
			this.ctrlColor.Controls.Add(this.ctrlCyan);
			this.ctrlColor.Controls.Add(this.ctrlPink);
			this.ctrlColor.Controls.Add(this.ctrlYellow);
			this.ctrlColor.Controls.Add(this.ctrlBlue);
			resources.ApplyResources(this.ctrlColor, "ctrlColor");
			this.ctrlColor.Name = "ctrlColor";
			this.ctrlColor.TabStop = false;
			// 
			// ctrlBlack
			// 
			this.ctrlBlack.Checked = true;
			resources.ApplyResources(this.ctrlBlack, "ctrlBlack");
			this.ctrlBlack.Name = "ctrlBlack";
			this.ctrlBlack.TabStop = true;
			this.ctrlBlack.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlWhite
			// 
			resources.ApplyResources(this.ctrlWhite, "ctrlWhite");
			this.ctrlWhite.Name = "ctrlWhite";
			this.ctrlWhite.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlRed
			// 
			resources.ApplyResources(this.ctrlRed, "ctrlRed");
			this.ctrlRed.Name = "ctrlRed";
			this.ctrlRed.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlGreen
			// 
			resources.ApplyResources(this.ctrlGreen, "ctrlGreen");
			this.ctrlGreen.Name = "ctrlGreen";
			this.ctrlGreen.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlCyan
			// 
			resources.ApplyResources(this.ctrlCyan, "ctrlCyan");
			this.ctrlCyan.Name = "ctrlCyan";
			this.ctrlCyan.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlPink
			// 
			resources.ApplyResources(this.ctrlPink, "ctrlPink");
			this.ctrlPink.Name = "ctrlPink";
			this.ctrlPink.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlYellow
			// 
			resources.ApplyResources(this.ctrlYellow, "ctrlYellow");
			this.ctrlYellow.Name = "ctrlYellow";
			this.ctrlYellow.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlBlue
			// 
			resources.ApplyResources(this.ctrlBlue, "ctrlBlue");
			this.ctrlBlue.Name = "ctrlBlue";
			this.ctrlBlue.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlSetRight
			// 
			resources.ApplyResources(this.ctrlSetRight, "ctrlSetRight");
			this.ctrlSetRight.Name = "ctrlSetRight";
			this.ctrlSetRight.Click += new EventHandler(this.ctrlSetRight_Click);
			// 
			// ctrlLeftShow
			// 
			this.ctrlLeftShow.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.ctrlLeftShow, "ctrlLeftShow");
			this.ctrlLeftShow.Name = "ctrlLeftShow";
			this.ctrlLeftShow.Paint += new PaintEventHandler(this.ctrlLeftShow_Paint);
			// 
			// ctrlRightShow
			// 
			this.ctrlRightShow.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.ctrlRightShow, "ctrlRightShow");
			this.ctrlRightShow.Name = "ctrlRightShow";
			this.ctrlRightShow.Paint += new PaintEventHandler(this.ctrlRightShow_Paint);
			// 
			// ctrlFigure
			// 
			this.ctrlFigure.Controls.Add(this.ctrlSolidRect);
			this.ctrlFigure.Controls.Add(this.ctrlSolidRound);
			this.ctrlFigure.Controls.Add(this.ctrlSolidTriangle);
			this.ctrlFigure.Controls.Add(this.ctrlHollowRect);
			this.ctrlFigure.Controls.Add(this.ctrlHollowRound);
			this.ctrlFigure.Controls.Add(this.ctrlCross);
			this.ctrlFigure.Controls.Add(this.ctrlHollowTriangle);
			resources.ApplyResources(this.ctrlFigure, "ctrlFigure");
			this.ctrlFigure.Name = "ctrlFigure";
			this.ctrlFigure.TabStop = false;
			// 
			// ctrlSolidRect
			// 
			this.ctrlSolidRect.Checked = true;
			resources.ApplyResources(this.ctrlSolidRect, "ctrlSolidRect");
			this.ctrlSolidRect.Name = "ctrlSolidRect";
			this.ctrlSolidRect.TabStop = true;
			this.ctrlSolidRect.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlSolidRound
			// 
			resources.ApplyResources(this.ctrlSolidRound, "ctrlSolidRound");
			this.ctrlSolidRound.Name = "ctrlSolidRound";
			this.ctrlSolidRound.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlSolidTriangle
			// 
			resources.ApplyResources(this.ctrlSolidTriangle, "ctrlSolidTriangle");
			this.ctrlSolidTriangle.Name = "ctrlSolidTriangle";
			this.ctrlSolidTriangle.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlHollowRect
			// 
			resources.ApplyResources(this.ctrlHollowRect, "ctrlHollowRect");
			this.ctrlHollowRect.Name = "ctrlHollowRect";
			this.ctrlHollowRect.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlHollowRound
			// 
			resources.ApplyResources(this.ctrlHollowRound, "ctrlHollowRound");
			this.ctrlHollowRound.Name = "ctrlHollowRound";
			this.ctrlHollowRound.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlCross
			// 
			resources.ApplyResources(this.ctrlCross, "ctrlCross");
			this.ctrlCross.Name = "ctrlCross";
			this.ctrlCross.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// ctrlHollowTriangle
			// 
			resources.ApplyResources(this.ctrlHollowTriangle, "ctrlHollowTriangle");
			this.ctrlHollowTriangle.Name = "ctrlHollowTriangle";
			this.ctrlHollowTriangle.CheckedChanged += new EventHandler(this.ctrl_style_CheckedChanged);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new Size(32, 32);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.ctrlNewWeave,
				this.ctrlOpenWeave,
				this.ctrlSaveWeave,
				this.toolStripSeparator1,
				this.ctrlZoomIn,
				this.ctrlZoomOut,
				this.ctrlCopyToClipboard,
				this.toolStripSeparator2,
				this.ctrlOptions,
				this.ctrlHelp});
			this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = ToolStripRenderMode.System;
			this.toolStrip1.ItemClicked += new ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
			// 
			// ctrlNewWeave
			// 
			this.ctrlNewWeave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.ctrlNewWeave, "ctrlNewWeave");
			this.ctrlNewWeave.Name = "ctrlNewWeave";
			// 
			// ctrlOpenWeave
			// 
			this.ctrlOpenWeave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.ctrlOpenWeave, "ctrlOpenWeave");
			this.ctrlOpenWeave.Name = "ctrlOpenWeave";
			// 
			// ctrlSaveWeave
			// 
			this.ctrlSaveWeave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.ctrlSaveWeave, "ctrlSaveWeave");
			this.ctrlSaveWeave.Name = "ctrlSaveWeave";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// ctrlZoomIn
			// 
			this.ctrlZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.ctrlZoomIn, "ctrlZoomIn");
			this.ctrlZoomIn.Name = "ctrlZoomIn";
			// 
			// ctrlZoomOut
			// 
			this.ctrlZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.ctrlZoomOut, "ctrlZoomOut");
			this.ctrlZoomOut.Name = "ctrlZoomOut";
			// 
			// ctrlCopyToClipboard
			// 
			this.ctrlCopyToClipboard.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.ctrlCopyToClipboard, "ctrlCopyToClipboard");
			this.ctrlCopyToClipboard.Name = "ctrlCopyToClipboard";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// ctrlOptions
			// 
			this.ctrlOptions.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.ctrlOptions, "ctrlOptions");
			this.ctrlOptions.Name = "ctrlOptions";
			// 
			// ctrlHelp
			// 
			this.ctrlHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.ctrlHelp, "ctrlHelp");
			this.ctrlHelp.Name = "ctrlHelp";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new ToolStripItem[] {
				this.ctrlWeaveSize,
				this.ctrlCurrentPos});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.ShowItemToolTips = true;
			this.statusStrip1.SizingGrip = false;
			// 
			// ctrlWeaveSize
			// 
			resources.ApplyResources(this.ctrlWeaveSize, "ctrlWeaveSize");
			this.ctrlWeaveSize.BorderSides = ToolStripStatusLabelBorderSides.All;
			this.ctrlWeaveSize.Name = "ctrlWeaveSize";
			// 
			// ctrlCurrentPos
			// 
			resources.ApplyResources(this.ctrlCurrentPos, "ctrlCurrentPos");
			this.ctrlCurrentPos.BorderSides = ToolStripStatusLabelBorderSides.All;
			this.ctrlCurrentPos.Name = "ctrlCurrentPos";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ctrlSetLeft);
			this.panel1.Controls.Add(this.ctrlFigure);
			this.panel1.Controls.Add(this.ctrlPreview);
			this.panel1.Controls.Add(this.ctrlRightShow);
			this.panel1.Controls.Add(this.ctrlColor);
			this.panel1.Controls.Add(this.ctrlLeftShow);
			this.panel1.Controls.Add(this.ctrlSetRight);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// ctrlWeave
			// 
			this.ctrlWeave.BorderStyle = BorderStyle.Fixed3D;
			resources.ApplyResources(this.ctrlWeave, "ctrlWeave");
			this.ctrlWeave.Name = "ctrlWeave";
			this.ctrlWeave.Paint += new PaintEventHandler(this.ctrlWeave_Paint);
			this.ctrlWeave.MouseMove += new MouseEventHandler(this.ctrlWeave_MouseMove);
			this.ctrlWeave.MouseDown += new MouseEventHandler(this.ctrlWeave_MouseDown);
			this.ctrlWeave.SizeChanged += new EventHandler(this.ctrlWeave_SizeChanged);
			// 
			// ctrlVScroll
			// 
			resources.ApplyResources(this.ctrlVScroll, "ctrlVScroll");
			this.ctrlVScroll.Name = "ctrlVScroll";
			this.ctrlVScroll.ValueChanged += new EventHandler(this.ctrl_Scroll_ValueChanged);
			// 
			// ctrlHScroll
			// 
			resources.ApplyResources(this.ctrlHScroll, "ctrlHScroll");
			this.ctrlHScroll.Name = "ctrlHScroll";
			this.ctrlHScroll.ValueChanged += new EventHandler(this.ctrl_Scroll_ValueChanged);
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.ctrlWeave);
			this.Controls.Add(this.ctrlHScroll);
			this.Controls.Add(this.ctrlVScroll);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Name = "Form1";
			this.MouseWheel += new MouseEventHandler(this.Form1_MouseWheel);
			this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
			this.ctrlColor.ResumeLayout(false);
			this.ctrlFigure.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
