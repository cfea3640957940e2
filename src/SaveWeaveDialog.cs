/*
 * Modal dialog that confirms a cell range of a byte matrix and picks a file to save it to. The
 * caller passes the matrix and a zero-based range. The constructor shows that range as one-based
 * values in four disabled spin boxes, so the user cannot change it. The file button fills a
 * read-only text box from a save dialog. OK closes the form only when the range fits the matrix
 * and a file name is present, after which the caller reads SelectedRange and FileName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SimpleWeave
{
    public class SaveWeaveDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept only so the range check can read its row and column lengths.
        /// </summary>
        private byte[,] _matrix;

        private System.Windows.Forms.Button ctrlOk;
        private System.Windows.Forms.Button ctrlCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox ctrlFileName;
        private System.Windows.Forms.Button ctrlSaveFileDialog;
        private System.Windows.Forms.NumericUpDown ctrl_rowFrom;
        private System.Windows.Forms.NumericUpDown ctrl_colFrom;
        private System.Windows.Forms.NumericUpDown ctrl_rowCnt;
        private System.Windows.Forms.NumericUpDown ctrl_colCnt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The range is assigned after InitializeComponent because the setter writes into the spin
        /// boxes. A range whose one-based values fall outside 1..8000 makes NumericUpDown throw.
        /// </summary>
        public SaveWeaveDialog(byte[,] matrix, ref Range range)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            _matrix = matrix;
            SelectedRange = range;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrlOk = new System.Windows.Forms.Button();
            this.ctrlCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrl_rowFrom = new System.Windows.Forms.NumericUpDown();
            this.ctrl_colFrom = new System.Windows.Forms.NumericUpDown();
            this.ctrl_rowCnt = new System.Windows.Forms.NumericUpDown();
            this.ctrl_colCnt = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.ctrlFileName = new System.Windows.Forms.TextBox();
            this.ctrlSaveFileDialog = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_rowFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_colFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_rowCnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_colCnt)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlOk
            // 
            this.ctrlOk.Location = new System.Drawing.Point(53, 166);
            this.ctrlOk.Name = "ctrlOk";
            this.ctrlOk.Size = new System.Drawing.Size(75, 23);
            this.ctrlOk.TabIndex = 0;
            this.ctrlOk.Text = "确定";
            this.ctrlOk.Click += new System.EventHandler(this.ctrlOk_Click);
            // 
            // ctrlCancel
            // 
            this.ctrlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctrlCancel.Location = new System.Drawing.Point(134, 166);
            this.ctrlCancel.Name = "ctrlCancel";
            this.ctrlCancel.Size = new System.Drawing.Size(75, 23);
            this.ctrlCancel.TabIndex = 0;
            this.ctrlCancel.Text = "取消";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ctrl_rowFrom);
            this.groupBox1.Controls.Add(this.ctrl_colFrom);
            this.groupBox1.Controls.Add(this.ctrl_rowCnt);
            this.groupBox1.Controls.Add(this.ctrl_colCnt);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 82);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "范围";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "行列号：";
            // 
            // ctrl_rowFrom
            // 
            this.ctrl_rowFrom.Enabled = false;
            this.ctrl_rowFrom.Location = new System.Drawing.Point(81, 20);
            this.ctrl_rowFrom.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.ctrl_rowFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrl_rowFrom.Name = "ctrl_rowFrom";
            this.ctrl_rowFrom.Size = new System.Drawing.Size(72, 21);
            this.ctrl_rowFrom.TabIndex = 0;
            this.ctrl_rowFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrl_colFrom
            // 
            this.ctrl_colFrom.Enabled = false;
            this.ctrl_colFrom.Location = new System.Drawing.Point(159, 20);
            this.ctrl_colFrom.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.ctrl_colFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrl_colFrom.Name = "ctrl_colFrom";
            this.ctrl_colFrom.Size = new System.Drawing.Size(72, 21);
            this.ctrl_colFrom.TabIndex = 0;
            this.ctrl_colFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrl_rowCnt
            // 
            this.ctrl_rowCnt.Enabled = false;
            this.ctrl_rowCnt.Location = new System.Drawing.Point(81, 47);
            this.ctrl_rowCnt.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.ctrl_rowCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrl_rowCnt.Name = "ctrl_rowCnt";
            this.ctrl_rowCnt.Size = new System.Drawing.Size(72, 21);
            this.ctrl_rowCnt.TabIndex = 0;
            this.ctrl_rowCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrl_colCnt
            // 
            this.ctrl_colCnt.Enabled = false;
            this.ctrl_colCnt.Location = new System.Drawing.Point(159, 47);
            this.ctrl_colCnt.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.ctrl_colCnt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrl_colCnt.Name = "ctrl_colCnt";
            this.ctrl_colCnt.Size = new System.Drawing.Size(72, 21);
            this.ctrl_colCnt.TabIndex = 0;
            this.ctrl_colCnt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "行列数：";
            // 
            // ctrlFileName
            // 
            this.ctrlFileName.Location = new System.Drawing.Point(12, 100);
            this.ctrlFileName.Multiline = true;
            this.ctrlFileName.Name = "ctrlFileName";
            this.ctrlFileName.ReadOnly = true;
            this.ctrlFileName.Size = new System.Drawing.Size(189, 48);
            this.ctrlFileName.TabIndex = 3;
            // 
            // ctrlSaveFileDialog
            // 
            this.ctrlSaveFileDialog.Location = new System.Drawing.Point(201, 100);
            this.ctrlSaveFileDialog.Name = "ctrlSaveFileDialog";
            this.ctrlSaveFileDialog.Size = new System.Drawing.Size(51, 48);
            this.ctrlSaveFileDialog.TabIndex = 5;
            this.ctrlSaveFileDialog.Text = "文件名";
            this.ctrlSaveFileDialog.Click += new System.EventHandler(this.ctrlSaveFileDialog_Click);
            // 
            // SaveWeaveDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(263, 201);
            this.Controls.Add(this.ctrlSaveFileDialog);
            this.Controls.Add(this.ctrlFileName);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ctrlOk);
            this.Controls.Add(this.ctrlCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveWeaveDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "保存";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_rowFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_colFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_rowCnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrl_colCnt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Accepts a range only if it starts inside the matrix, has positive counts and ends within
        /// both dimensions. The range is read, never changed. Example: with 10 rows, rIndex 8 and
        /// rCount 3 end at 11 &gt; 10, so the check fails.
        /// </summary>
        public bool Helper_IsRangeValid(ref Range range)
        {
            int rowCnt = _matrix.GetLength(0);
            int colCnt = _matrix.GetLength(1);
            if (range.rIndex >= 0 && range.cIndex >= 0 &&
                range.rCount > 0 && range.cCount > 0 &&
                range.rIndex < rowCnt && range.cIndex < colCnt &&
                range.rIndex + range.rCount <= rowCnt &&
                range.cIndex + range.cCount <= colCnt)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void ctrlSaveFileDialog_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveF = new SaveFileDialog();
            // Two filter choices. With AddExtension set, the chosen filter's extension is added
            // when the typed name has none.
            saveF.Filter = "织物组织图(*.wv)|*.wv|图形图像文件(*.png; *.jpg; *.bmp)|*.png; *.jpg; *.bmp";
            saveF.AddExtension = true;
            saveF.RestoreDirectory = true;

            if (saveF.ShowDialog(this) == DialogResult.OK)
            {
                // The text box is read-only, so this is the only way FileName gets a value.
                // Cancelling the save dialog keeps the previous name.
                ctrlFileName.Text = saveF.FileName;
            }
        }

        private void ctrlOk_Click(object sender, System.EventArgs e)
        {
            // The range is checked first, then the file name. Each failure shows a warning and
            // returns, leaving the dialog open.
            Range checkRange = SelectedRange;
            if (!Helper_IsRangeValid(ref checkRange))
            {
                MessageBox.Show("范围无效", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (ctrlFileName.Text == string.Empty)
            {
                MessageBox.Show("文件名无效", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Setting DialogResult closes the modal form and hands OK back to the caller.
            DialogResult = DialogResult.OK;
        }

        #region public Property
        public Range SelectedRange
        {
            get
            {
                // The spin boxes show one-based starts, so subtracting 1 gives zero-based indexes;
                // for example, row 1 becomes rIndex 0. Counts pass through unchanged.
                return new Range((int)ctrl_rowFrom.Value - 1,
                    (int)ctrl_colFrom.Value - 1,
                    (int)ctrl_rowCnt.Value,
                    (int)ctrl_colCnt.Value);
            }
            set
            {
                ctrl_rowFrom.Value = value.rIndex + 1;
                ctrl_colFrom.Value = value.cIndex + 1;
                ctrl_rowCnt.Value = value.rCount;
                ctrl_colCnt.Value = value.cCount;
            }
        }

        public string FileName
        {
            get { return ctrlFileName.Text; }
        }
        #endregion
    }
}
