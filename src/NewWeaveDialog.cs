/*
 * Asks for the rows and columns of a new weave with two spinners bounded to 1..8000. The
 * constructor fills them with the caller's proposed size, and after ShowDialog the caller reads
 * RowCount and ColCount. OK and Cancel set DialogResult, and Enter and Esc press them, so the
 * caller can tell an accepted size from a dismissed one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SimpleWeave
{
    /// <summary>
    /// 新建织物组织图--行列数输入对话框
    /// </summary>
    public class NewWeaveDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button ctrlOk;
        private System.Windows.Forms.Button ctrlCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown ctrlRowCount;
        private System.Windows.Forms.NumericUpDown ctrlColCount;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The spinners hold 1..8000, the same range as SaveWeaveDialog's, so a proposed size
        /// outside it makes the constructor throw.
        /// </summary>
        public NewWeaveDialog(int rowCount, int colCount)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // These assignments must come after InitializeComponent, which creates the spinners
            // and sets their bounds. For example, a rowCount of 0 is refused here.
            ctrlRowCount.Value = rowCount;
            ctrlColCount.Value = colCount;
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlRowCount = new System.Windows.Forms.NumericUpDown();
            this.ctrlColCount = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlRowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlColCount)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlOk
            // 
            this.ctrlOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ctrlOk.Location = new System.Drawing.Point(31, 77);
            this.ctrlOk.Name = "ctrlOk";
            this.ctrlOk.Size = new System.Drawing.Size(75, 23);
            this.ctrlOk.TabIndex = 2;
            this.ctrlOk.Text = "确定";
            // 
            // ctrlCancel
            // 
            this.ctrlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctrlCancel.Location = new System.Drawing.Point(112, 77);
            this.ctrlCancel.Name = "ctrlCancel";
            this.ctrlCancel.Size = new System.Drawing.Size(75, 23);
            this.ctrlCancel.TabIndex = 3;
            this.ctrlCancel.Text = "取消";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "行数：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "列数：";
            // 
            // ctrlRowCount
            // 
            this.ctrlRowCount.Location = new System.Drawing.Point(83, 14);
            this.ctrlRowCount.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.ctrlRowCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrlRowCount.Name = "ctrlRowCount";
            this.ctrlRowCount.Size = new System.Drawing.Size(104, 21);
            this.ctrlRowCount.TabIndex = 0;
            this.ctrlRowCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrlColCount
            // 
            this.ctrlColCount.Location = new System.Drawing.Point(83, 41);
            this.ctrlColCount.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.ctrlColCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrlColCount.Name = "ctrlColCount";
            this.ctrlColCount.Size = new System.Drawing.Size(104, 21);
            this.ctrlColCount.TabIndex = 1;
            this.ctrlColCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // NewWeaveDialog
            // 
            this.AcceptButton = this.ctrlOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.ctrlCancel;
            this.ClientSize = new System.Drawing.Size(218, 114);
            this.Controls.Add(this.ctrlRowCount);
            this.Controls.Add(this.ctrlColCount);
            this.Controls.Add(this.ctrlOk);
            this.Controls.Add(this.ctrlCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewWeaveDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建";
            ((System.ComponentModel.ISupportInitialize)(this.ctrlRowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlColCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region public Property
        public int RowCount
        {
            // Reads the spinner at call time, so the value is whatever the user left in it, even
            // if the dialog was cancelled.
            get { return (int)ctrlRowCount.Value; }
        }
        public int ColCount
        {
            get { return (int)ctrlColCount.Value; }
        }
        #endregion
    }
}
