/*
 * Shows copy progress in a fixed dialog whose only way to stop is its button, which sets Aborted
 * on the CopyProc assigned through the CopyProc property. The progress bar is public so code
 * outside the form can update it. On load the dialog is placed just inside its owner's corner.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MulSync
{
	/// <summary>
	/// プログレスバーを表示して、ファイルのコピー等を制御する
	/// </summary>
	public class CopyForm : BaseForm
	{
        CopyProc copyProc;
        internal CopyProc CopyProc
        {
            get
            {
                return copyProc;
            }
            set
            {
                this.copyProc = value;
            }
        }
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label1;

		public CopyForm()
		{
			this.InitializeComponent();
			ApplyFont(this);
		}
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == 0x0112) {  // WM_SYSCOMMAND
				// Dropping the close system command keeps the title-bar close button and Alt+F4
				// from closing the dialog while copying runs.
				if ((m.WParam.ToInt64() & 0xfff0) == 0xf060)	// SC_CLOSE
				{
					return;
				}
			}
			base.WndProc(ref m);
			if (m.Msg == Win32.WM_DPICHANGED) {
				ApplyFont(this);
				dpiOld = dpiNew;
			}
		}

		
		
		void CopyForm_Shown(object sender, EventArgs e)
		{
            dpiNew = Views.ViewCommon.GetDpi(this);
            if (dpiOld != 0f) {
                float changeRatio = dpiNew / dpiOld;
                SizeF sizef = new SizeF(changeRatio, changeRatio);
                this.Scale(sizef);
                ApplyFont(this);
            }
            dpiOld = dpiNew;
		}

		void Button1_Click(object sender, EventArgs e)
		{
            // CopyProc must be assigned before this click; otherwise copyProc is null and this
            // line throws.
            copyProc.Aborted = true;
		}

		void CopyFormLoad(object sender, System.EventArgs e)
		{
			// AdjustLeftTop reads Owner, so the form has to be shown with an owner.
			Util.AdjustLeftTop(this);
		}
		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
            {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyForm));
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // CopyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyForm";
            this.Load += new System.EventHandler(this.CopyFormLoad);
            this.Shown += new System.EventHandler(this.CopyForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
