using System.Windows.Forms;

namespace MulSync
{
    partial class CopySetForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RadioButton radioButtonToFrom;
        private RadioButton radioButtonFromTo;
        private TextBox textBoxPath;
        private Label label1;
        private GroupBox groupBox1;
        private Button cancelButton;
        private Button OkButton;
        private Button SrcRefButton;
        private Button DstRefButton;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopySetForm));
            this.DstRefButton = new System.Windows.Forms.Button();
            this.SrcRefButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonFromTo = new System.Windows.Forms.RadioButton();
            this.radioButtonToFrom = new System.Windows.Forms.RadioButton();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DstRefButton
            // 
            resources.ApplyResources(this.DstRefButton, "DstRefButton");
            this.DstRefButton.Name = "DstRefButton";
            this.DstRefButton.UseVisualStyleBackColor = true;
            this.DstRefButton.Click += new System.EventHandler(this.DstRefButton_Click);
            // 
            // SrcRefButton
            // 
            resources.ApplyResources(this.SrcRefButton, "SrcRefButton");
            this.SrcRefButton.Name = "SrcRefButton";
            this.SrcRefButton.UseVisualStyleBackColor = true;
            this.SrcRefButton.Click += new System.EventHandler(this.SrcRefButton_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.radioButtonFromTo);
            this.groupBox1.Controls.Add(this.radioButtonToFrom);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonFromTo
            // 
            resources.ApplyResources(this.radioButtonFromTo, "radioButtonFromTo");
            this.radioButtonFromTo.Name = "radioButtonFromTo";
            this.radioButtonFromTo.TabStop = true;
            this.radioButtonFromTo.UseVisualStyleBackColor = true;
            // 
            // radioButtonToFrom
            // 
            resources.ApplyResources(this.radioButtonToFrom, "radioButtonToFrom");
            this.radioButtonToFrom.Name = "radioButtonToFrom";
            this.radioButtonToFrom.TabStop = true;
            this.radioButtonToFrom.UseVisualStyleBackColor = true;
            // 
            // textBoxPath
            // 
            resources.ApplyResources(this.textBoxPath, "textBoxPath");
            this.textBoxPath.Name = "textBoxPath";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Name = "OkButton";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // CopySetForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.DstRefButton);
            this.Controls.Add(this.SrcRefButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopySetForm";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CopySetForm_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CopySetFormLoad);
            this.Shown += new System.EventHandler(CopySetForm_Shown);
            this.HelpRequested += new HelpEventHandler(CopySetForm_HelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
