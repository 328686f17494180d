namespace MulSync
{
    partial class FolderFilterForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderFilterForm));
            this.label2 = new System.Windows.Forms.Label();
            this.filterTypecomboBox = new System.Windows.Forms.ComboBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.SrcRefButton = new System.Windows.Forms.Button();
            this.DstRefButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            this.flowLayoutPanel1.Controls.Add(this.textBox1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SrcRefButton
            // 
            resources.ApplyResources(this.SrcRefButton, "SrcRefButton");
            this.SrcRefButton.Name = "SrcRefButton";
            this.SrcRefButton.UseVisualStyleBackColor = true;
            this.SrcRefButton.Click += new System.EventHandler(this.SrcRefButton_Click);
            // 
            // DstRefButton
            // 
            resources.ApplyResources(this.DstRefButton, "DstRefButton");
            this.DstRefButton.Name = "DstRefButton";
            this.DstRefButton.UseVisualStyleBackColor = true;
            this.DstRefButton.Click += new System.EventHandler(this.DstRefButton_Click);
            // 
            // FolderFilterForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.filterTypecomboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.DstRefButton);
            this.Controls.Add(this.SrcRefButton);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderFilterForm";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FolderFilterForm_HelpButtonClicked);
            this.Load += new System.EventHandler(this.FolderFilterForm_Load);
            this.Shown += new System.EventHandler(this.FolderFilterForm_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FolderFilterForm_HelpRequested);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox filterTypecomboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button SrcRefButton;
        private System.Windows.Forms.Button DstRefButton;
    }
}
