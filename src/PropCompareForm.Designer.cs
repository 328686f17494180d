namespace MulSync
{
    partial class PropCompareForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label compareLabel;
        private System.Windows.Forms.GroupBox sourceGroupBox;
        private System.Windows.Forms.TextBox sourceUpdateTextBox;
        private System.Windows.Forms.TextBox sourceSizeTextBox;
        private System.Windows.Forms.Label sourceUpdatelabel;
        private System.Windows.Forms.Label sourceSizeLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.CheckBox sourceSystemCheckBox;
        private System.Windows.Forms.CheckBox sourceArchiveCheckBox;
        private System.Windows.Forms.CheckBox sourceHiddenCheckBox;
        private System.Windows.Forms.GroupBox destGroupBox;
        private System.Windows.Forms.CheckBox destSystemCheckBox;
        private System.Windows.Forms.CheckBox destArchiveCheckBox;
        private System.Windows.Forms.CheckBox destHiddenCheckBox;
        private System.Windows.Forms.CheckBox destReadonlycheckBox;
        private System.Windows.Forms.TextBox destUpdateTextBox;
        private System.Windows.Forms.TextBox destSizeTextBox;
        private System.Windows.Forms.Label destUpdatelabel;
        private System.Windows.Forms.Label destSizeLabel;
        private System.Windows.Forms.CheckBox sourceReadonlycheckBox;

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropCompareForm));
            this.compareLabel = new System.Windows.Forms.Label();
            this.sourceGroupBox = new System.Windows.Forms.GroupBox();
            this.sourceSystemCheckBox = new System.Windows.Forms.CheckBox();
            this.sourceArchiveCheckBox = new System.Windows.Forms.CheckBox();
            this.sourceHiddenCheckBox = new System.Windows.Forms.CheckBox();
            this.sourceReadonlycheckBox = new System.Windows.Forms.CheckBox();
            this.sourceUpdateTextBox = new System.Windows.Forms.TextBox();
            this.sourceSizeTextBox = new System.Windows.Forms.TextBox();
            this.sourceUpdatelabel = new System.Windows.Forms.Label();
            this.sourceSizeLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.destGroupBox = new System.Windows.Forms.GroupBox();
            this.destSystemCheckBox = new System.Windows.Forms.CheckBox();
            this.destArchiveCheckBox = new System.Windows.Forms.CheckBox();
            this.destHiddenCheckBox = new System.Windows.Forms.CheckBox();
            this.destReadonlycheckBox = new System.Windows.Forms.CheckBox();
            this.destUpdateTextBox = new System.Windows.Forms.TextBox();
            this.destSizeTextBox = new System.Windows.Forms.TextBox();
            this.destUpdatelabel = new System.Windows.Forms.Label();
            this.destSizeLabel = new System.Windows.Forms.Label();
            this.sourceGroupBox.SuspendLayout();
            this.destGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // compareLabel
            // 
            resources.ApplyResources(this.compareLabel, "compareLabel");
            this.compareLabel.Name = "compareLabel";
            // 
            // sourceGroupBox
            // 
            resources.ApplyResources(this.sourceGroupBox, "sourceGroupBox");
            this.sourceGroupBox.Controls.Add(this.sourceSystemCheckBox);
            this.sourceGroupBox.Controls.Add(this.sourceArchiveCheckBox);
            this.sourceGroupBox.Controls.Add(this.sourceHiddenCheckBox);
            this.sourceGroupBox.Controls.Add(this.sourceReadonlycheckBox);
            this.sourceGroupBox.Controls.Add(this.sourceUpdateTextBox);
            this.sourceGroupBox.Controls.Add(this.sourceSizeTextBox);
            this.sourceGroupBox.Controls.Add(this.sourceUpdatelabel);
            this.sourceGroupBox.Controls.Add(this.sourceSizeLabel);
            this.sourceGroupBox.Name = "sourceGroupBox";
            this.sourceGroupBox.TabStop = false;
            // 
            // sourceSystemCheckBox
            // 
            resources.ApplyResources(this.sourceSystemCheckBox, "sourceSystemCheckBox");
            this.sourceSystemCheckBox.AutoCheck = false;
            this.sourceSystemCheckBox.Name = "sourceSystemCheckBox";
            this.sourceSystemCheckBox.TabStop = false;
            this.sourceSystemCheckBox.UseVisualStyleBackColor = true;
            // 
            // sourceArchiveCheckBox
            // 
            resources.ApplyResources(this.sourceArchiveCheckBox, "sourceArchiveCheckBox");
            this.sourceArchiveCheckBox.AutoCheck = false;
            this.sourceArchiveCheckBox.Name = "sourceArchiveCheckBox";
            this.sourceArchiveCheckBox.TabStop = false;
            this.sourceArchiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // sourceHiddenCheckBox
            // 
            resources.ApplyResources(this.sourceHiddenCheckBox, "sourceHiddenCheckBox");
            this.sourceHiddenCheckBox.AutoCheck = false;
            this.sourceHiddenCheckBox.Name = "sourceHiddenCheckBox";
            this.sourceHiddenCheckBox.TabStop = false;
            this.sourceHiddenCheckBox.UseVisualStyleBackColor = true;
            // 
            // sourceReadonlycheckBox
            // 
            resources.ApplyResources(this.sourceReadonlycheckBox, "sourceReadonlycheckBox");
            this.sourceReadonlycheckBox.AutoCheck = false;
            this.sourceReadonlycheckBox.Name = "sourceReadonlycheckBox";
            this.sourceReadonlycheckBox.TabStop = false;
            this.sourceReadonlycheckBox.UseVisualStyleBackColor = true;
            // 
            // sourceUpdateTextBox
            // 
            resources.ApplyResources(this.sourceUpdateTextBox, "sourceUpdateTextBox");
            this.sourceUpdateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sourceUpdateTextBox.Name = "sourceUpdateTextBox";
            this.sourceUpdateTextBox.ReadOnly = true;
            // 
            // sourceSizeTextBox
            // 
            resources.ApplyResources(this.sourceSizeTextBox, "sourceSizeTextBox");
            this.sourceSizeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sourceSizeTextBox.Name = "sourceSizeTextBox";
            this.sourceSizeTextBox.ReadOnly = true;
            // 
            // sourceUpdatelabel
            // 
            resources.ApplyResources(this.sourceUpdatelabel, "sourceUpdatelabel");
            this.sourceUpdatelabel.Name = "sourceUpdatelabel";
            // 
            // sourceSizeLabel
            // 
            resources.ApplyResources(this.sourceSizeLabel, "sourceSizeLabel");
            this.sourceSizeLabel.Name = "sourceSizeLabel";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ReadOnly = true;
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // destGroupBox
            // 
            resources.ApplyResources(this.destGroupBox, "destGroupBox");
            this.destGroupBox.Controls.Add(this.destSystemCheckBox);
            this.destGroupBox.Controls.Add(this.destArchiveCheckBox);
            this.destGroupBox.Controls.Add(this.destHiddenCheckBox);
            this.destGroupBox.Controls.Add(this.destReadonlycheckBox);
            this.destGroupBox.Controls.Add(this.destUpdateTextBox);
            this.destGroupBox.Controls.Add(this.destSizeTextBox);
            this.destGroupBox.Controls.Add(this.destUpdatelabel);
            this.destGroupBox.Controls.Add(this.destSizeLabel);
            this.destGroupBox.Name = "destGroupBox";
            this.destGroupBox.TabStop = false;
            // 
            // destSystemCheckBox
            // 
            resources.ApplyResources(this.destSystemCheckBox, "destSystemCheckBox");
            this.destSystemCheckBox.AutoCheck = false;
            this.destSystemCheckBox.Name = "destSystemCheckBox";
            this.destSystemCheckBox.TabStop = false;
            this.destSystemCheckBox.UseVisualStyleBackColor = true;
            // 
            // destArchiveCheckBox
            // 
            resources.ApplyResources(this.destArchiveCheckBox, "destArchiveCheckBox");
            this.destArchiveCheckBox.AutoCheck = false;
            this.destArchiveCheckBox.Name = "destArchiveCheckBox";
            this.destArchiveCheckBox.TabStop = false;
            this.destArchiveCheckBox.UseVisualStyleBackColor = true;
            // 
            // destHiddenCheckBox
            // 
            resources.ApplyResources(this.destHiddenCheckBox, "destHiddenCheckBox");
            this.destHiddenCheckBox.AutoCheck = false;
            this.destHiddenCheckBox.Name = "destHiddenCheckBox";
            this.destHiddenCheckBox.TabStop = false;
            this.destHiddenCheckBox.UseVisualStyleBackColor = true;
            // 
            // destReadonlycheckBox
            // 
            resources.ApplyResources(this.destReadonlycheckBox, "destReadonlycheckBox");
            this.destReadonlycheckBox.AutoCheck = false;
            this.destReadonlycheckBox.Name = "destReadonlycheckBox";
            this.destReadonlycheckBox.TabStop = false;
            this.destReadonlycheckBox.UseVisualStyleBackColor = true;
            // 
            // destUpdateTextBox
            // 
            resources.ApplyResources(this.destUpdateTextBox, "destUpdateTextBox");
            this.destUpdateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.destUpdateTextBox.Name = "destUpdateTextBox";
            this.destUpdateTextBox.ReadOnly = true;
            // 
            // destSizeTextBox
            // 
            resources.ApplyResources(this.destSizeTextBox, "destSizeTextBox");
            this.destSizeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.destSizeTextBox.Name = "destSizeTextBox";
            this.destSizeTextBox.ReadOnly = true;
            // 
            // destUpdatelabel
            // 
            resources.ApplyResources(this.destUpdatelabel, "destUpdatelabel");
            this.destUpdatelabel.Name = "destUpdatelabel";
            // 
            // destSizeLabel
            // 
            resources.ApplyResources(this.destSizeLabel, "destSizeLabel");
            this.destSizeLabel.Name = "destSizeLabel";
            // 
            // PropCompareForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.OKButton;
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.destGroupBox);
            this.Controls.Add(this.sourceGroupBox);
            this.Controls.Add(this.compareLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropCompareForm";
            this.Load += new System.EventHandler(this.PropCompareForm_Load);
            this.Shown += new System.EventHandler(this.PropCompareForm_Shown);
            this.sourceGroupBox.ResumeLayout(false);
            this.sourceGroupBox.PerformLayout();
            this.destGroupBox.ResumeLayout(false);
            this.destGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
