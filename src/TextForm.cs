/*
 * Collects a line of filter text and one of three filter types in a modal dialog. It returns OK on
 * Enter or the OK button, and Cancel from the cancel button or Escape. Callers read InputText and
 * FilterType after ShowDialog. The form must be shown with an owner, because loading centers it on
 * that owner, and DPI state is shared with BaseForm through dpiOld and dpiNew.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MulSync
{
	public class TextForm : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox filterTypecomboBox;
		public TextForm()
		{
			this.InitializeComponent();
			ApplyFont(this);
			// The three items are added in InitializeComponent, so index 0 is only valid after
			// that call.
			filterTypecomboBox.SelectedIndex = 0;
		}
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == Win32.WM_DPICHANGED) {
				ApplyFont(this);
				// Storing dpiNew as the baseline keeps the next ratio computed from the DPI now in
				// effect.
				dpiOld = dpiNew;
			}
		}

		public String InputText
		{
			get
			{
					return this.textBox1.Text;
			}
			set
			{
					this.textBox1.Text = value;
			}
		}
		public int FilterType
		{
		    get
			{
					return this.filterTypecomboBox.SelectedIndex;
			}
			set
			{
					// An index outside the three items makes the combo box throw
					// ArgumentOutOfRangeException.
					this.filterTypecomboBox.SelectedIndex = value;
			}
		}

		void TextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The carriage-return character from Enter accepts the text without clicking the OK
			// button.
			if (e.KeyChar == 0x0d) {
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		void TextForm_Load(object sender, System.EventArgs e)
		{
			Util.Centering(this.Owner, this);
		}

		void TextForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1) {
				Util.ShowDetailHelp(this);
			}
		}

		private void TextForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Util.ShowDetailHelp(this);
		}

		private void TextForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Util.ShowDetailHelp(this);
		}

        void TextForm_Shown(object sender, EventArgs e)
        {
            dpiNew = Views.ViewCommon.GetDpi(this);
            // Zero means no earlier DPI was recorded, so the first show only stores a baseline;
            // with 96 recorded and 144 now, the form scales by 1.5.
            if (dpiOld != 0f) {
                float changeRatio = dpiNew / dpiOld;
                SizeF sizef = new SizeF(changeRatio, changeRatio);
                this.Scale(sizef);
                ApplyFont(this);
            }
            dpiOld = dpiNew;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.filterTypecomboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox1_KeyPress);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // filterTypecomboBox
            // 
            resources.ApplyResources(this.filterTypecomboBox, "filterTypecomboBox");
            this.filterTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterTypecomboBox.FormattingEnabled = true;
            this.filterTypecomboBox.Items.AddRange(new object[] {
            resources.GetString("filterTypecomboBox.Items"),
            resources.GetString("filterTypecomboBox.Items1"),
            resources.GetString("filterTypecomboBox.Items2")});
            this.filterTypecomboBox.Name = "filterTypecomboBox";
            // 
            // TextForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.filterTypecomboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextForm";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.TextForm_HelpButtonClicked);
            this.Load += new System.EventHandler(this.TextForm_Load);
            this.Shown += new System.EventHandler(this.TextForm_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.TextForm_HelpRequested);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextForm_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
