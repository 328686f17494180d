/*
 * Edits three lists for one sync setting: folder exclude filters, file exclude filters and copy
 * settings. Each list is shown in its own list view, where row i always stands for list entry i.
 * SetSetting fills the lists before the form is shown, and Load builds the rows from them. The
 * add, edit and delete handlers open a child dialog and then change the list and the view at the
 * same index, and the properties expose the lists. Shown and WndProc rescale the form and reapply
 * the font when the DPI differs from the one last recorded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MulSync.Views;

namespace MulSync {
	public partial class DetailSetForm : BaseForm {
		/// <summary>
		/// The setter swaps the list reference itself. Rows are built from the list only in Load,
		/// so setting it after the form has loaded does not update the view.
		/// </summary>
		public List<FilterSet> DirFilter {
			get { return dirFilter; }
			set { dirFilter = value; }
		}
		private List<FilterSet> dirFilter;

		public List<FilterSet> FileFilter {
			get { return fileFilter; }
			set { fileFilter = value; }
		}
		private List<FilterSet> fileFilter;

		public List<CopySet> CopySettings {
			get { return copySettings; }
			set { copySettings = value; }
		}
		private List<CopySet> copySettings;

		public string SourceFolder {
			get { return sourceFolder; }
			set { sourceFolder = value; }
		}
		private string sourceFolder;

		public string TargetFolder {
			get { return targetFolder; }
			set { targetFolder = value; }
		}
		private string targetFolder;

		/// <summary>
		/// The lists start empty and both folders start as empty strings, so Load and the child
		/// dialogs still work if SetSetting is never called. ApplyFont runs after
		/// InitializeComponent, so the controls already exist when it runs.
		/// </summary>
		public DetailSetForm() {
			dirFilter = new List<FilterSet>();
			fileFilter = new List<FilterSet>();
			copySettings = new List<CopySet>();

			sourceFolder = "";
			targetFolder = "";

			InitializeComponent();
			ApplyFont(this);
		}

		/// <summary>
		/// The base handler runs first. After a DPI change the font is reapplied, and dpiNew is
		/// stored as dpiOld so the next Shown compares against it.
		/// </summary>
		protected override void WndProc(ref Message m) {
			base.WndProc(ref m);
			if (m.Msg == Win32.WM_DPICHANGED) {
				// DPIスケーリング倍率が変更された場合
				ApplyFont(this);
				dpiOld = dpiNew;
			}
		}
		/// <summary>
		/// Call this before the form loads, because Load reads the lists only once. Filters are
		/// copied into new FilterSet objects, but the CopySet references are shared with the
		/// setting. The edit handlers replace entries rather than change them, so the shared
		/// objects are left untouched.
		/// </summary>
		public void SetSetting(SyncSetting setting) {
			dirFilter.Clear();
			fileFilter.Clear();
			copySettings.Clear();
			for (int i = 0; i < setting.DirFilter.Count; i++) {
				FilterSet f = new FilterSet();
				f.FilterPattern = setting.DirFilter[i].FilterPattern;
				f.FilterType = setting.DirFilter[i].FilterType;
				dirFilter.Add(f);
			}
			for (int i = 0; i < setting.FileFilter.Count; i++) {
				FilterSet f = new FilterSet();
				f.FilterPattern = setting.FileFilter[i].FilterPattern;
				f.FilterType = setting.FileFilter[i].FilterType;
				fileFilter.Add(f);
			}
			for (int i = 0; i < setting.CopySettings.Count; i++) {
				copySettings.Add(setting.CopySettings[i]);
			}
		}

		/// <summary>
		/// The views are cleared first, then each list is appended in order, which sets up the
		/// row-to-index match that the edit and delete handlers rely on.
		/// </summary>
		private void DetailSetForm_Load(object sender, EventArgs e) {
			dirFilterListView.Items.Clear();
			fileFilterListView.Items.Clear();
			listViewCopy.Items.Clear();
			for (int i = 0; i < dirFilter.Count; i++) {
				ListViewItem item = new ListViewItem();
				SetFilterSet(item, dirFilter[i]);
				dirFilterListView.Items.Add(item);
			}
			for (int i = 0; i < fileFilter.Count; i++) {
				ListViewItem item = new ListViewItem();
				SetFilterSet(item, fileFilter[i]);
				fileFilterListView.Items.Add(item);
			}
			for (int i = 0; i < copySettings.Count; i++) {
				ListViewItem item = new ListViewItem();
				CopySet cs = copySettings[i];
				SetCopySet(item, cs);
				listViewCopy.Items.Add(item);
			}

			Util.Centering(Owner, this);
		}

		private void DetailSetForm_FormClosed(object sender, FormClosedEventArgs e) {
		}

		/// <summary>
		/// Setting Cancel stops the default help-cursor mode. Help opens straight away, as it does
		/// on F1 through HelpRequested.
		/// </summary>
		private void DetailSetForm_HelpButtonClicked(object sender, CancelEventArgs e) {
			Util.ShowDetailHelp(this);
			e.Cancel = true;
		}

		private void DetailSetForm_HelpRequested(object sender, HelpEventArgs hlpevent) {
			Util.ShowDetailHelp(this);
		}

		/// <summary>
		/// The pattern goes in the first column and a type label in the second. A FilterType
		/// outside the three cases gets no second column.
		/// </summary>
		private void SetFilterSet(ListViewItem item, FilterSet filterSet) {
			item.Text = filterSet.FilterPattern;
			switch (filterSet.FilterType) {
				case EDirectoryFilterType.TYPE_EQ:
					item.SubItems.Add(Properties.Resources.mesExactMatch);
					break;
				case EDirectoryFilterType.TYPE_WILDCARD:
					item.SubItems.Add(Properties.Resources.mesWildcard);
					break;
				case EDirectoryFilterType.TYPE_REGEX:
					item.SubItems.Add(Properties.Resources.mesRegularExpression);
					break;
			}
		}

		/// <summary>
		/// When the dialog returns OK, the new filter is appended to both the list and the view,
		/// which keeps their indices aligned. Any other result leaves both unchanged.
		/// </summary>
		private void ButtonAddDirFilter_Click(object sender, EventArgs e) {
			FolderFilterForm f = new FolderFilterForm();
			f.SourceFolder = sourceFolder;
			f.TargetFolder = targetFolder;
			using (f) {
				f.Text = Properties.Resources.mesFolderExcludeCondition;
				if (f.ShowDialog(this) == DialogResult.OK) {
					FilterSet filterSet = new FilterSet();
					filterSet.FilterPattern = f.InputText;
					filterSet.FilterType = f.FilterType;
					dirFilter.Add(filterSet);
					ListViewItem item = new ListViewItem();
					SetFilterSet(item, filterSet);
					dirFilterListView.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// MultiSelect is off, so the first selected index is the only one. With nothing selected
		/// the handler returns before it opens a dialog.
		/// </summary>
		private void ButtonEditDirFilter_Click(object sender, EventArgs e) {
			if (dirFilterListView.SelectedIndices.Count < 1) {
				return;
			}
			int index = dirFilterListView.SelectedIndices[0];
			FolderFilterForm f = new FolderFilterForm();
			f.SourceFolder = sourceFolder;
			f.TargetFolder = targetFolder;
			using (f) {
				f.Text = Properties.Resources.mesFolderExcludeCondition;
				f.InputText = dirFilter[index].FilterPattern;
				f.FilterType = dirFilter[index].FilterType;
				if (f.ShowDialog(this) == DialogResult.OK) {
					FilterSet filterSet = new FilterSet();
					filterSet.FilterPattern = f.InputText;
					filterSet.FilterType = f.FilterType;
					// A new FilterSet replaces the entry, and the row at the same index is
					// replaced to match.
					dirFilter[index] = filterSet;
					ListViewItem item = new ListViewItem();
					SetFilterSet(item, filterSet);
					dirFilterListView.Items[index] = item;
				}
			}
		}

		/// <summary>
		/// The same index is removed from the view and from the list, so the rows after it shift
		/// down together.
		/// </summary>
		private void ButtonDeleteDirFilter_Click(object sender, EventArgs e) {
			if (dirFilterListView.SelectedIndices.Count < 1) {
				return;
			}
			int index = dirFilterListView.SelectedIndices[0];
			dirFilterListView.Items[index].Remove();
			dirFilter.RemoveAt(index);
		}

		/// <summary>
		/// A double click with nothing selected does nothing, because the edit handler checks the
		/// selection itself.
		/// </summary>
		private void DirFilterListBox_DoubleClick(object sender, EventArgs e) {
			ButtonEditDirFilter_Click(sender, e);
		}

		/// <summary>
		/// File filters use TextForm and pass it no folder paths. Otherwise they follow the same
		/// add, edit and delete steps as the folder filters.
		/// </summary>
		private void ButtonAddFileFilter_Click(object sender, EventArgs e) {
			TextForm f = new TextForm();
			using (f) {
				f.Text = Properties.Resources.mesFileExcludeCondition;
				if (f.ShowDialog(this) == DialogResult.OK) {
					FilterSet filterSet = new FilterSet();
					filterSet.FilterPattern = f.InputText;
					filterSet.FilterType = f.FilterType;
					this.fileFilter.Add(filterSet);
					ListViewItem item = new ListViewItem();
					SetFilterSet(item, filterSet);
					fileFilterListView.Items.Add(item);
				}
			}
		}

		private void ButtonEditFileFilter_Click(object sender, EventArgs e) {
			if (fileFilterListView.SelectedIndices.Count < 1) {
				return;
			}
			int index = fileFilterListView.SelectedIndices[0];
			TextForm f = new TextForm();
			using (f) {
				f.Text = Properties.Resources.mesFileExcludeCondition;
				f.InputText = fileFilter[index].FilterPattern;
				f.FilterType = fileFilter[index].FilterType;
				if (f.ShowDialog(this) == DialogResult.OK) {
					FilterSet filterSet = new FilterSet();
					filterSet.FilterPattern = f.InputText;
					filterSet.FilterType = f.FilterType;
					this.fileFilter[index] = filterSet;
					ListViewItem item = new ListViewItem();
					SetFilterSet(item, filterSet);
					fileFilterListView.Items[index] = item;
				}
			}
		}

		private void ButtonDeleteFileFilter_Click(object sender, EventArgs e) {
			if (fileFilterListView.SelectedIndices.Count < 1) {
				return;
			}
			int index = fileFilterListView.SelectedIndices[0];
			fileFilterListView.Items[index].Remove();
			fileFilter.RemoveAt(index);
		}

		private void FileFilterListBox_DoubleClick(object sender, EventArgs e) {
			ButtonEditFileFilter_Click(sender, e);
		}

		/// <summary>
		/// A CopyDirection of 0 is labelled mesFromTo, and any other value, for example 1, is
		/// labelled mesToFrom.
		/// </summary>
		private void SetCopySet(ListViewItem item, CopySet copySet) {
			item.Text = copySet.CopyPath;
			if (copySet.CopyDirection == 0) {
				item.SubItems.Add(Properties.Resources.mesFromTo);
			} else {
				item.SubItems.Add(Properties.Resources.mesToFrom);
			}
		}

		/// <summary>
		/// A new copy setting starts with direction 0.
		/// </summary>
		private void ButtonAddCopySet_Click(object sender, EventArgs e) {
			CopySetForm f = new CopySetForm();
			f.CopyDirection = 0;
			f.SourceFolder = sourceFolder;
			f.TargetFolder = targetFolder;
			// On cancel the dialog is disposed here. On OK it is read after ShowDialog returns, so
			// its values must still be available at that point, and it is disposed once read.
			if (f.ShowDialog(this) == DialogResult.Cancel) {
				f.Dispose();
				return;
			}
			CopySet copySet = new CopySet();
			copySet.CopyPath = f.CopyPath;
			copySet.CopyDirection = f.CopyDirection;
			f.Dispose();
			copySettings.Add(copySet);
			ListViewItem item = new ListViewItem();
			SetCopySet(item, copySet);
			listViewCopy.Items.Add(item);
		}

		/// <summary>
		/// The dialog is filled in from the selected entry. On OK a new CopySet replaces the entry
		/// and its row at the same index.
		/// </summary>
		private void ButtonEditCopySet_Click(object sender, EventArgs e) {
			if (listViewCopy.SelectedIndices.Count < 1) {
				return;
			}
			int index = listViewCopy.SelectedIndices[0];
			CopySetForm f = new CopySetForm();
			f.CopyPath = copySettings[index].CopyPath;
			f.CopyDirection = copySettings[index].CopyDirection;
			f.SourceFolder = sourceFolder;
			f.TargetFolder = targetFolder;
			if (f.ShowDialog(this) == DialogResult.Cancel) {
				f.Dispose();
				return;
			}
			CopySet copySet = new CopySet();
			copySet.CopyPath = f.CopyPath;
			copySet.CopyDirection = f.CopyDirection;
			f.Dispose();
			copySettings[index] = copySet;
			ListViewItem item = new ListViewItem();
			SetCopySet(item, copySet);
			listViewCopy.Items[index] = item;
		}

		/// <summary>
		/// The row and the list entry at the selected index are removed together.
		/// </summary>
		private void ButtonDeleteCopySet_Click(object sender, EventArgs e) {
			if (listViewCopy.SelectedIndices.Count < 1) {
				return;
			}
			int index = listViewCopy.SelectedIndices[0];
			listViewCopy.Items[index].Remove();
			copySettings.RemoveAt(index);
		}

		private void ListViewCopy_DoubleClick(object sender, EventArgs e) {
			if (listViewCopy.SelectedIndices.Count > 0) {
				ButtonEditCopySet_Click(sender, e);
			}
		}

		/// <summary>
		/// The DPI at display time is compared with the recorded one. When a DPI was recorded
		/// earlier (dpiOld is not zero), the form is scaled by the ratio of new to old and the font
		/// is reapplied. When dpiOld is zero, nothing is scaled. Either way the current value is
		/// recorded for the next comparison.
		/// </summary>
		private void DetailSetForm_Shown(object sender, EventArgs e) {
			dpiNew = ViewCommon.GetDpi(this);
			if (dpiOld != 0) {
				float scale = dpiNew / dpiOld;
				Scale(new SizeF(scale, scale));
				ApplyFont(this);
			}
			dpiOld = dpiNew;
		}
	}
}
