/*
 * Modal dialog that edits preview scale settings: a base cell size, a block size, and a ratio
 * range with a current ratio. The constructor writes the caller's values into spin boxes through
 * the public properties. After the dialog returns OK, the same properties read the edited values
 * back. OK closes the form only when the current ratio lies within the minimum and maximum. Enter
 * and Esc map to OK and Cancel through AcceptButton and CancelButton.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SimpleWeave
{
    /// <summary>
    /// 织物组织图预览--比例面板控制类
    /// </summary>
    public class WeaveRatioDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button ctrlCancel;
        private System.Windows.Forms.Button ctrlOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown ctrlBaseUnitRows;
        private System.Windows.Forms.NumericUpDown ctrlBaseUnitCols;
        private System.Windows.Forms.NumericUpDown ctrlMinRatio;
        private System.Windows.Forms.NumericUpDown ctrlMaxRatio;
        private System.Windows.Forms.NumericUpDown ctrlCurrentRatio;
        private System.Windows.Forms.NumericUpDown ctrlBlockRows;
        private System.Windows.Forms.NumericUpDown ctrlBlockCols;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Must run after InitializeComponent because every setter writes a control. Ratios outside
        /// 1..10 or base-unit sides outside 1..50 make NumericUpDown throw.
        /// </summary>
        public WeaveRatioDialog(int minRatio, int maxRatio, int currentRatio,
            Dimension baseUnitSize, Dimension blockSize)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            this.MinRatio = minRatio;
            this.MaxRatio = maxRatio;
            this.CurrentRatio = currentRatio;
            this.BaseUnit = baseUnitSize;
            this.BlockSize = blockSize;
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
            this.ctrlCancel = new System.Windows.Forms.Button();
            this.ctrlOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlBaseUnitRows = new System.Windows.Forms.NumericUpDown();
            this.ctrlBaseUnitCols = new System.Windows.Forms.NumericUpDown();
            this.ctrlMinRatio = new System.Windows.Forms.NumericUpDown();
            this.ctrlMaxRatio = new System.Windows.Forms.NumericUpDown();
            this.ctrlCurrentRatio = new System.Windows.Forms.NumericUpDown();
            this.ctrlBlockRows = new System.Windows.Forms.NumericUpDown();
            this.ctrlBlockCols = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBaseUnitRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBaseUnitCols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMinRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMaxRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCurrentRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBlockRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBlockCols)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlCancel
            // 
            this.ctrlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctrlCancel.Location = new System.Drawing.Point(112, 131);
            this.ctrlCancel.Name = "ctrlCancel";
            this.ctrlCancel.Size = new System.Drawing.Size(75, 23);
            this.ctrlCancel.TabIndex = 1;
            this.ctrlCancel.Text = "取消";
            // 
            // ctrlOk
            // 
            this.ctrlOk.Location = new System.Drawing.Point(31, 131);
            this.ctrlOk.Name = "ctrlOk";
            this.ctrlOk.Size = new System.Drawing.Size(75, 23);
            this.ctrlOk.TabIndex = 0;
            this.ctrlOk.Text = "确定";
            this.ctrlOk.Click += new System.EventHandler(this.ctrlOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "基格尺寸：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "尺寸系数：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "方块尺寸：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "当前系数：";
            // 
            // ctrlBaseUnitRows
            // 
            this.ctrlBaseUnitRows.Location = new System.Drawing.Point(83, 12);
            this.ctrlBaseUnitRows.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ctrlBaseUnitRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrlBaseUnitRows.Name = "ctrlBaseUnitRows";
            this.ctrlBaseUnitRows.Size = new System.Drawing.Size(48, 21);
            this.ctrlBaseUnitRows.TabIndex = 2;
            this.ctrlBaseUnitRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrlBaseUnitCols
            // 
            this.ctrlBaseUnitCols.Location = new System.Drawing.Point(160, 12);
            this.ctrlBaseUnitCols.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ctrlBaseUnitCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrlBaseUnitCols.Name = "ctrlBaseUnitCols";
            this.ctrlBaseUnitCols.Size = new System.Drawing.Size(48, 21);
            this.ctrlBaseUnitCols.TabIndex = 2;
            this.ctrlBaseUnitCols.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrlMinRatio
            // 
            this.ctrlMinRatio.Location = new System.Drawing.Point(83, 66);
            this.ctrlMinRatio.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ctrlMinRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrlMinRatio.Name = "ctrlMinRatio";
            this.ctrlMinRatio.Size = new System.Drawing.Size(48, 21);
            this.ctrlMinRatio.TabIndex = 2;
            this.ctrlMinRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrlMaxRatio
            // 
            this.ctrlMaxRatio.Location = new System.Drawing.Point(160, 66);
            this.ctrlMaxRatio.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ctrlMaxRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrlMaxRatio.Name = "ctrlMaxRatio";
            this.ctrlMaxRatio.Size = new System.Drawing.Size(48, 21);
            this.ctrlMaxRatio.TabIndex = 2;
            this.ctrlMaxRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrlCurrentRatio
            // 
            this.ctrlCurrentRatio.Location = new System.Drawing.Point(83, 93);
            this.ctrlCurrentRatio.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ctrlCurrentRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrlCurrentRatio.Name = "ctrlCurrentRatio";
            this.ctrlCurrentRatio.Size = new System.Drawing.Size(48, 21);
            this.ctrlCurrentRatio.TabIndex = 2;
            this.ctrlCurrentRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrlBlockRows
            // 
            this.ctrlBlockRows.Location = new System.Drawing.Point(83, 39);
            this.ctrlBlockRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrlBlockRows.Name = "ctrlBlockRows";
            this.ctrlBlockRows.Size = new System.Drawing.Size(48, 21);
            this.ctrlBlockRows.TabIndex = 2;
            this.ctrlBlockRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ctrlBlockCols
            // 
            this.ctrlBlockCols.Location = new System.Drawing.Point(160, 39);
            this.ctrlBlockCols.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ctrlBlockCols.Name = "ctrlBlockCols";
            this.ctrlBlockCols.Size = new System.Drawing.Size(48, 21);
            this.ctrlBlockCols.TabIndex = 2;
            this.ctrlBlockCols.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(137, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "～";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(137, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "×";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(137, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "×";
            // 
            // WeaveRatioDialog
            // 
            this.AcceptButton = this.ctrlOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.ctrlCancel;
            this.ClientSize = new System.Drawing.Size(218, 168);
            this.Controls.Add(this.ctrlBaseUnitRows);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctrlCancel);
            this.Controls.Add(this.ctrlOk);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ctrlBaseUnitCols);
            this.Controls.Add(this.ctrlMinRatio);
            this.Controls.Add(this.ctrlMaxRatio);
            this.Controls.Add(this.ctrlCurrentRatio);
            this.Controls.Add(this.ctrlBlockRows);
            this.Controls.Add(this.ctrlBlockCols);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeaveRatioDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "比例";
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBaseUnitRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBaseUnitCols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMinRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMaxRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCurrentRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBlockRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBlockCols)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void ctrlOk_Click(object sender, System.EventArgs e)
        {
            // Both bounds are inclusive. With minimum 2 and maximum 5, a current value of 5
            // passes, while 6 shows the warning and keeps the dialog open. If the minimum exceeds
            // the maximum, no current value passes.
            if (ctrlCurrentRatio.Value >= ctrlMinRatio.Value &&
                ctrlCurrentRatio.Value <= ctrlMaxRatio.Value)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("初始值必须在尺寸系数之间", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region public Property
        /// <summary>
        /// Each ratio property maps straight to one spin box, so reading it returns what the user
        /// last entered, not the constructor argument.
        /// </summary>
        public int MinRatio
        {
            get { return (int)ctrlMinRatio.Value; }
            set { ctrlMinRatio.Value = value; }
        }
        public int MaxRatio
        {
            get { return (int)ctrlMaxRatio.Value; }
            set { ctrlMaxRatio.Value = value; }
        }
        public int CurrentRatio
        {
            get { return (int)ctrlCurrentRatio.Value; }
            set { ctrlCurrentRatio.Value = value; }
        }
        /// <summary>
        /// Packs the two base-unit spin boxes into a Dimension, with rows from the left box and
        /// columns from the right.
        /// </summary>
        public Dimension BaseUnit
        {
            get
            {
                return new Dimension((int)ctrlBaseUnitRows.Value,
                    (int)ctrlBaseUnitCols.Value);
            }
            set
            {
                ctrlBaseUnitRows.Value = value.rCount;
                ctrlBaseUnitCols.Value = value.cCount;
            }
        }
        /// <summary>
        /// Uses the same mapping for the block size. These spin boxes have a minimum of 1 and
        /// NumericUpDown's default maximum of 100, so sides outside that range throw in the setter.
        /// </summary>
        public Dimension BlockSize
        {
            get
            {
                return new Dimension((int)ctrlBlockRows.Value,
                    (int)ctrlBlockCols.Value);
            }
            set
            {
                ctrlBlockRows.Value = value.rCount;
                ctrlBlockCols.Value = value.cCount;
            }
        }
        #endregion
    }
}
