/*
 * Shows a small fixed-size dialog with one caption label and one OK button, centred on its owner
 * and kept off the taskbar. That button is both the accept and the cancel button, so Enter, Esc
 * and a click all close the dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SimpleWeave
{
    /// <summary>
    /// 关于对话框
    /// </summary>
    public class About : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button ctrlOk;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public About()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose; the base call runs
            // either way.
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
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ctrlOk
            // 
            this.ctrlOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ctrlOk.Location = new System.Drawing.Point(72, 52);
            this.ctrlOk.Name = "ctrlOk";
            this.ctrlOk.Size = new System.Drawing.Size(75, 23);
            this.ctrlOk.TabIndex = 0;
            this.ctrlOk.Text = "确定";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "织物组织图";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // About
            // 
            this.AcceptButton = this.ctrlOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.ctrlOk;
            this.ClientSize = new System.Drawing.Size(218, 88);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ctrlOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
