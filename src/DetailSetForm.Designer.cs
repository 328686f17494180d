using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MulSync.Views;

namespace MulSync {
	partial class DetailSetForm {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指し、破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailSetForm));
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.dirFilterListView = new System.Windows.Forms.ListView();
			this.columnDirName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnDirFilter = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonDeleteDirFilter = new System.Windows.Forms.Button();
			this.buttonEditDirFilter = new System.Windows.Forms.Button();
			this.buttonAddDirFilter = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			this.fileFilterListView = new System.Windows.Forms.ListView();
			this.columnFileName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnFileFilter = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonDeleteFileFilter = new System.Windows.Forms.Button();
			this.buttonEditFileFilter = new System.Windows.Forms.Button();
			this.buttonAddFileFilter = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
			this.listViewCopy = new System.Windows.Forms.ListView();
			this.columnPath = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.columnHeaderDirectoon = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
			this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonDeleteCopySet = new System.Windows.Forms.Button();
			this.buttonEditCopySet = new System.Windows.Forms.Button();
			this.buttonAddCopySet = new System.Windows.Forms.Button();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.flowLayoutPanel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			this.flowLayoutPanel6.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.flowLayoutPanel7.SuspendLayout();
			this.flowLayoutPanel8.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.tabControl1);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPage1
			// 
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Controls.Add(this.flowLayoutPanel3);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel3
			// 
			resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
			this.flowLayoutPanel3.Controls.Add(this.dirFilterListView);
			this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel4);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			// 
			// dirFilterListView
			// 
			resources.ApplyResources(this.dirFilterListView, "dirFilterListView");
			this.dirFilterListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDirName,
            this.columnDirFilter});
			this.dirFilterListView.FullRowSelect = true;
			this.dirFilterListView.HideSelection = false;
			this.dirFilterListView.MultiSelect = false;
			this.dirFilterListView.Name = "dirFilterListView";
			this.dirFilterListView.UseCompatibleStateImageBehavior = false;
			this.dirFilterListView.View = System.Windows.Forms.View.Details;
			this.dirFilterListView.DoubleClick += new System.EventHandler(this.DirFilterListBox_DoubleClick);
			// 
			// columnDirName
			// 
			resources.ApplyResources(this.columnDirName, "columnDirName");
			// 
			// columnDirFilter
			// 
			resources.ApplyResources(this.columnDirFilter, "columnDirFilter");
			// 
			// flowLayoutPanel4
			// 
			resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
			this.flowLayoutPanel4.Controls.Add(this.buttonDeleteDirFilter);
			this.flowLayoutPanel4.Controls.Add(this.buttonEditDirFilter);
			this.flowLayoutPanel4.Controls.Add(this.buttonAddDirFilter);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			// 
			// buttonDeleteDirFilter
			// 
			resources.ApplyResources(this.buttonDeleteDirFilter, "buttonDeleteDirFilter");
			this.buttonDeleteDirFilter.Name = "buttonDeleteDirFilter";
			this.buttonDeleteDirFilter.UseVisualStyleBackColor = true;
			this.buttonDeleteDirFilter.Click += new System.EventHandler(this.ButtonDeleteDirFilter_Click);
			// 
			// buttonEditDirFilter
			// 
			resources.ApplyResources(this.buttonEditDirFilter, "buttonEditDirFilter");
			this.buttonEditDirFilter.Name = "buttonEditDirFilter";
			this.buttonEditDirFilter.UseVisualStyleBackColor = true;
			this.buttonEditDirFilter.Click += new System.EventHandler(this.ButtonEditDirFilter_Click);
			// 
			// buttonAddDirFilter
			// 
			resources.ApplyResources(this.buttonAddDirFilter, "buttonAddDirFilter");
			this.buttonAddDirFilter.Name = "buttonAddDirFilter";
			this.buttonAddDirFilter.UseVisualStyleBackColor = true;
			this.buttonAddDirFilter.Click += new System.EventHandler(this.ButtonAddDirFilter_Click);
			// 
			// tabPage2
			// 
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Controls.Add(this.flowLayoutPanel5);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel5
			// 
			resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
			this.flowLayoutPanel5.Controls.Add(this.fileFilterListView);
			this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel6);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			// 
			// fileFilterListView
			// 
			resources.ApplyResources(this.fileFilterListView, "fileFilterListView");
			this.fileFilterListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFileName,
            this.columnFileFilter});
			this.fileFilterListView.FullRowSelect = true;
			this.fileFilterListView.HideSelection = false;
			this.fileFilterListView.MultiSelect = false;
			this.fileFilterListView.Name = "fileFilterListView";
			this.fileFilterListView.UseCompatibleStateImageBehavior = false;
			this.fileFilterListView.View = System.Windows.Forms.View.Details;
			this.fileFilterListView.DoubleClick += new System.EventHandler(this.FileFilterListBox_DoubleClick);
			// 
			// columnFileName
			// 
			resources.ApplyResources(this.columnFileName, "columnFileName");
			// 
			// columnFileFilter
			// 
			resources.ApplyResources(this.columnFileFilter, "columnFileFilter");
			// 
			// flowLayoutPanel6
			// 
			resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
			this.flowLayoutPanel6.Controls.Add(this.buttonDeleteFileFilter);
			this.flowLayoutPanel6.Controls.Add(this.buttonEditFileFilter);
			this.flowLayoutPanel6.Controls.Add(this.buttonAddFileFilter);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			// 
			// buttonDeleteFileFilter
			// 
			resources.ApplyResources(this.buttonDeleteFileFilter, "buttonDeleteFileFilter");
			this.buttonDeleteFileFilter.Name = "buttonDeleteFileFilter";
			this.buttonDeleteFileFilter.UseVisualStyleBackColor = true;
			this.buttonDeleteFileFilter.Click += new System.EventHandler(this.ButtonDeleteFileFilter_Click);
			// 
			// buttonEditFileFilter
			// 
			resources.ApplyResources(this.buttonEditFileFilter, "buttonEditFileFilter");
			this.buttonEditFileFilter.Name = "buttonEditFileFilter";
			this.buttonEditFileFilter.UseVisualStyleBackColor = true;
			this.buttonEditFileFilter.Click += new System.EventHandler(this.ButtonEditFileFilter_Click);
			// 
			// buttonAddFileFilter
			// 
			resources.ApplyResources(this.buttonAddFileFilter, "buttonAddFileFilter");
			this.buttonAddFileFilter.Name = "buttonAddFileFilter";
			this.buttonAddFileFilter.UseVisualStyleBackColor = true;
			this.buttonAddFileFilter.Click += new System.EventHandler(this.ButtonAddFileFilter_Click);
			// 
			// tabPage3
			// 
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.Controls.Add(this.flowLayoutPanel7);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel7
			// 
			resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
			this.flowLayoutPanel7.Controls.Add(this.listViewCopy);
			this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel8);
			this.flowLayoutPanel7.Name = "flowLayoutPanel7";
			// 
			// listViewCopy
			// 
			resources.ApplyResources(this.listViewCopy, "listViewCopy");
			this.listViewCopy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnPath,
            this.columnHeaderDirectoon});
			this.listViewCopy.FullRowSelect = true;
			this.listViewCopy.HideSelection = false;
			this.listViewCopy.MultiSelect = false;
			this.listViewCopy.Name = "listViewCopy";
			this.listViewCopy.UseCompatibleStateImageBehavior = false;
			this.listViewCopy.View = System.Windows.Forms.View.Details;
			this.listViewCopy.DoubleClick += new System.EventHandler(this.ListViewCopy_DoubleClick);
			// 
			// columnPath
			// 
			resources.ApplyResources(this.columnPath, "columnPath");
			// 
			// columnHeaderDirectoon
			// 
			resources.ApplyResources(this.columnHeaderDirectoon, "columnHeaderDirectoon");
			// 
			// flowLayoutPanel8
			// 
			resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
			this.flowLayoutPanel8.Controls.Add(this.buttonDeleteCopySet);
			this.flowLayoutPanel8.Controls.Add(this.buttonEditCopySet);
			this.flowLayoutPanel8.Controls.Add(this.buttonAddCopySet);
			this.flowLayoutPanel8.Name = "flowLayoutPanel8";
			// 
			// buttonDeleteCopySet
			// 
			resources.ApplyResources(this.buttonDeleteCopySet, "buttonDeleteCopySet");
			this.buttonDeleteCopySet.Name = "buttonDeleteCopySet";
			this.buttonDeleteCopySet.UseVisualStyleBackColor = true;
			this.buttonDeleteCopySet.Click += new System.EventHandler(this.ButtonDeleteCopySet_Click);
			// 
			// buttonEditCopySet
			// 
			resources.ApplyResources(this.buttonEditCopySet, "buttonEditCopySet");
			this.buttonEditCopySet.Name = "buttonEditCopySet";
			this.buttonEditCopySet.UseVisualStyleBackColor = true;
			this.buttonEditCopySet.Click += new System.EventHandler(this.ButtonEditCopySet_Click);
			// 
			// buttonAddCopySet
			// 
			resources.ApplyResources(this.buttonAddCopySet, "buttonAddCopySet");
			this.buttonAddCopySet.Name = "buttonAddCopySet";
			this.buttonAddCopySet.UseVisualStyleBackColor = true;
			this.buttonAddCopySet.Click += new System.EventHandler(this.ButtonAddCopySet_Click);
			// 
			// flowLayoutPanel2
			// 
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.Controls.Add(this.cancelButton);
			this.flowLayoutPanel2.Controls.Add(this.button1);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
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
			// DetailSetForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.flowLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DetailSetForm";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DetailSetForm_HelpButtonClicked);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DetailSetForm_FormClosed);
			this.Load += new System.EventHandler(this.DetailSetForm_Load);
			this.Shown += new System.EventHandler(this.DetailSetForm_Shown);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DetailSetForm_HelpRequested);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.flowLayoutPanel5.ResumeLayout(false);
			this.flowLayoutPanel6.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.flowLayoutPanel7.ResumeLayout(false);
			this.flowLayoutPanel8.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private ColumnHeader columnHeaderDirectoon;
		private ColumnHeader columnPath;
		private ListView listViewCopy;
		private Button buttonAddCopySet;
		private Button buttonEditCopySet;
		private Button buttonDeleteCopySet;
		private FlowLayoutPanel flowLayoutPanel8;
		private FlowLayoutPanel flowLayoutPanel7;
		private TabPage tabPage3;
		private FlowLayoutPanel flowLayoutPanel1;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private FlowLayoutPanel flowLayoutPanel2;
		private Button cancelButton;
		private Button button1;
		private FlowLayoutPanel flowLayoutPanel3;
		private ColumnHeader columnDirName;
		private ColumnHeader columnDirFilter;
		private ListView dirFilterListView;
		private FlowLayoutPanel flowLayoutPanel4;
		private Button buttonDeleteDirFilter;
		private Button buttonAddDirFilter;
		private FlowLayoutPanel flowLayoutPanel5;
		private ColumnHeader columnFileName;
		private ColumnHeader columnFileFilter;
		private ListView fileFilterListView;
		private FlowLayoutPanel flowLayoutPanel6;
		private Button buttonDeleteFileFilter;
		private Button buttonAddFileFilter;
		private Button buttonEditFileFilter;
		private Button buttonEditDirFilter;
	}
}
