using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using MulSync.Properties;

namespace MulSync
{
	public partial class MainForm : BaseForm
	{
		#region Events and methods handling user interaction
		
		/// <summary>
		/// New button was clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonNew_Click(object sender, EventArgs e)
		{
			this.textBoxFrom.Text = "";
			this.textBoxTo.Text = "";
			this.textBoxSettingName.Text = "";
			this.checkBoxNoSubFolder.Checked = false;
			dirFilter = new List<FilterSet>();
			fileFilter = new List<FilterSet>();
			copySettings = new List<CopySet>();
			settingModified = false;
			this.groupBoxSetting.Text = Resources.mesGroupBoxSetting;
			prevSel = -1;
			this.checkedListBoxSettings.SelectedIndex = -1;
		}

		/// <summary>
		/// Show description in status bar when mouse hoover "New" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonNewHover(object sender, EventArgs e)
		{
			this.toolStripStatusLabel1.Text = Resources.mesCreateSetting;
		}

		/// <summary>
		/// Show description in status bar when mouse leaves "New" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonNewLeaved(object sender, EventArgs e)
		{
			this.toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// Add a new setting.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonAdd_Click(object sender, EventArgs e)
		{
			if (this.textBoxFrom.Text.Equals(""))
			{
				MessageBox.Show(Resources.mesSpecifySource, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (this.textBoxTo.Text.Equals(""))
			{
				MessageBox.Show(Resources.mesSpecifyTarget, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (this.textBoxSettingName.Text.Equals(""))
			{
				MessageBox.Show(Resources.mesSpecifyName, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			for (int i = 0; i < checkedListBoxSettings.Items.Count; i++)
			{
				// Items are compared with string.Equals(object), which is ordinal and
				// case-sensitive, so names differing only in case are both accepted.
				if (this.textBoxSettingName.Text.Equals(checkedListBoxSettings.Items[i]))
				{
					MessageBox.Show(Resources.mesAlreadyExists, Resources.mesError,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			SyncSetting syncSet = new SyncSetting();
			// The setting receives its own lists, filled from the editor's lists. Replacing the
			// editor's lists later (New, Delete) does not change stored settings.
			CopyFormToSetting(syncSet);
			settings.Add(syncSet);
			checkedListBoxSettings.Items.Add(syncSet.Name);
			// The sync setting file now differs from what is on disk.
			configSaved = false;
			SetTitle(settingFileName, true);
			// prevSel is reset before SelectedIndex changes, so the selection-change handling sees
			// no previous selection to carry over.
			prevSel = -1;
			// The newly added setting is the last item, so it becomes selected.
			checkedListBoxSettings.SelectedIndex = checkedListBoxSettings.Items.Count - 1;
		}

		/// <summary>
		/// Show description in status bar when mouse hoover "Add" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonAddHover(object sender, EventArgs e)
		{
			this.toolStripStatusLabel1.Text = Resources.mesAddSetting;
		}

		/// <summary>
		/// Show description in status bar when mouse leaves "Add" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonAddLeaved(object sender, EventArgs e)
		{
			this.toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// Update current setting.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonUpdate_Click(object sender, EventArgs e)
		{
			// update setting
			int selectedNo = checkedListBoxSettings.SelectedIndex;
			// changeError means a validation failure or no selection. In that case neither
			// settings nor the list box is touched.
			SettingChangeResult res = ApplySetting(selectedNo);
			if (res == SettingChangeResult.settingChanged)
			{
				prevSel = -1;
				SyncSetting syncSet = settings[selectedNo];
				// The list item is refreshed because the name may have been edited.
				checkedListBoxSettings.Items[selectedNo] = syncSet.Name;
			}
		}

		/// <summary>
		/// Commit changes that have been made the setting editor UI.
		/// </summary>
		/// <param name="settingNo">setting number being editted</param>
		/// <returns>settingChanged when success</returns>
		SettingChangeResult ApplySetting(int settingNo)
		{
			if (this.textBoxFrom.Text.Equals(""))
			{
				MessageBox.Show(Resources.mesSpecifySource, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return SettingChangeResult.changeError;
			}
			if (this.textBoxTo.Text.Equals(""))
			{
				MessageBox.Show(Resources.mesSpecifyTarget, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return SettingChangeResult.changeError;
			}
			if (this.textBoxSettingName.Text.Equals(""))
			{
				MessageBox.Show(Resources.mesSpecifyName, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return SettingChangeResult.changeError;
			}
			// Field validation runs first, so its messages appear even when no setting is
			// selected.
			if (settingNo == -1)
			{
				return SettingChangeResult.changeError;
			}
			for (int i = 0; i < checkedListBoxSettings.Items.Count; i++)
			{
				// The edited setting itself is skipped, so keeping its current name is allowed.
				if (i != settingNo && this.textBoxSettingName.Text.Equals(checkedListBoxSettings.Items[i]))
				{
					MessageBox.Show(Resources.mesAlreadyExists, Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return SettingChangeResult.changeError;
				}
			}
			SyncSetting syncSet = new SyncSetting();
			CopyFormToSetting(syncSet);
			// The whole SyncSetting object is replaced rather than modified in place.
			settings[settingNo] = syncSet;
			configSaved = false;
			settingModified = false;
			this.groupBoxSetting.Text = Resources.mesGroupBoxSetting;
			SetTitle(settingFileName, true);
			return SettingChangeResult.settingChanged;
		}

		/// <summary>
		/// Add current setting to history.
		/// </summary>
		/// <param name="filename"></param>
		void AddHistory(String filename)
		{
			// The history is a most-recent-first list of 5 paths. index is the first empty slot or
			// the slot already holding this file, whichever comes first.
			int index = -1;
			for (int i = 0; i < 5; i++)
			{
				if (string.IsNullOrEmpty(settingHistory[i]))
				{
					index = i;
					break;
				}
				// The match ignores case because Windows paths are case-insensitive, so the same
				// file is not listed twice.
				if (filename.Equals(settingHistory[i], StringComparison.OrdinalIgnoreCase))
				{
					index = i;
					break;
				}
			}
			int no;
			// A full history with no match drops the oldest entry in slot 4. For example,
			// [a,b,c,d,e] plus f gives [f,a,b,c,d].
			if (index == -1)
			{
				no = 4;
			}
			else
			{
				no = index;
			}
			// Entries above the chosen slot move down one place. For example, reopening c in
			// [a,b,c,d,e] shifts slots 2 and 1 and gives [c,a,b,d,e].
			for (int i = no; i > 0; i--)
			{
				settingHistory[i] = settingHistory[i - 1];
				ToolStripMenuItem cur = historyMenuItem1;
				switch (i)
				{
					case 0:
						cur = historyMenuItem1;
						break;
					case 1:
						cur = historyMenuItem2;
						break;
					case 2:
						cur = historyMenuItem3;
						break;
					case 3:
						cur = historyMenuItem4;
						break;
					case 4:
						cur = historyMenuItem5;
						break;
					default:
						break;
				}
				cur.Visible = true;
				// The "&n " prefix makes the digit the menu item's access key.
				cur.Text = "&" + (i + 1) + " " + settingHistory[i];
			}
			// Slot 0 is written after the shift, so the previous slot-0 value has already moved to
			// slot 1.
			settingHistory[0] = filename;
			this.historyMenuItem1.Visible = true;
			this.historyMenuItem1.Text = "&1 " + settingHistory[0];
			this.historySeparator.Visible = true;
			SetTitle(filename, false);
		}

		/// <summary>
		/// Copies the editor controls and filter and copy lists into setting. The lists are
		/// appended to, so setting should start with empty lists.
		/// </summary>
		void CopyFormToSetting(SyncSetting setting)
		{
			setting.Name = textBoxSettingName.Text;
			setting.SyncFrom = this.textBoxFrom.Text;
			setting.SyncTo = this.textBoxTo.Text;
			setting.NoSyncSubFolder = checkBoxNoSubFolder.Checked;
			for (int i = 0; i < dirFilter.Count; i++)
			{
				setting.DirFilter.Add(dirFilter[i]);
			}
			for (int i = 0; i < fileFilter.Count; i++)
			{
				setting.FileFilter.Add(fileFilter[i]);
			}
			for (int i = 0; i < copySettings.Count; i++)
			{
				setting.CopySettings.Add(copySettings[i]);
			}
			// Version 1 marks the relative copy path format, matching the version element written
			// to file.
			setting.SettingVersion = 1;
		}

		/// <summary>
		/// Show description in status bar when mouse hoover "Update" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonUpdateHover(object sender, EventArgs e)
		{
			this.toolStripStatusLabel1.Text = Resources.mesUpdateSetting;
		}

		/// <summary>
		/// Show description in status bar when mouse leaves "Update" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonUpdateLeaved(object sender, EventArgs e)
		{
			this.toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// Delete button was clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonDelete_Click(object sender, EventArgs e)
		{
			if (checkedListBoxSettings.SelectedIndex == -1)
			{
				return;
			}
			// The index is taken before clearing the selection, which sets SelectedIndex to -1.
			int selectedNo = checkedListBoxSettings.SelectedIndex;
			prevSel = -1;
			// The selection is cleared before removal, so no selection change fires for a shifted
			// index.
			this.checkedListBoxSettings.SelectedIndex = -1;
			// settings and the list box items are parallel by index, so both lose the same
			// position.
			settings.RemoveAt(selectedNo);
			checkedListBoxSettings.Items.RemoveAt(selectedNo);
			configSaved = false;
			SetTitle(settingFileName, true);
			this.textBoxFrom.Text = "";
			this.textBoxTo.Text = "";
			this.textBoxSettingName.Text = "";
			dirFilter = new List<FilterSet>();
			fileFilter = new List<FilterSet>();
			copySettings = new List<CopySet>();
		}

		/// <summary>
		/// Show description in status bar when mouse hoover "Delete" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonDeleteHover(object sender, EventArgs e)
		{
			this.toolStripStatusLabel1.Text = Resources.mesDeleteSetting;
		}

		/// <summary>
		/// Show description in status bar when mouse leaves "Delete" button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ButtonDeleteLeaved(object sender, EventArgs e)
		{
			this.toolStripStatusLabel1.Text = "";
		}
		#endregion

		#region sync setting write/read methods
		/// <summary>
		/// Write both application/sync settings to file.
		/// </summary>
		private void WriteSetting()
		{
			// Write application settings file
			if (portableMode)
			{
				// write files in the same folder that contained executable.
				string dataFolder = Application.StartupPath;
				// sync settings (*.mul)
				WriteSyncSettingFile(dataFolder + "\\MulSync.mul");
				// application settings (*.xml)
				String appSetting = Application.StartupPath + "\\MulSync.xml";
				WriteAppliSettingFile(appSetting);
				return;
			}

			// using Common Application Data folder
			string commonDataFolder = null;
			// Outside portable mode only the application settings are written here. If the data
			// folder cannot be created, nothing is saved.
			try
			{
				commonDataFolder = Util.CreateDataFolder();
			}
			catch
			{
				// unable to write setting data in ApplicationData folder.
				return;
			}
			
			string configFile = commonDataFolder + "\\MulSync.xml";
			WriteAppliSettingFile(configFile);
		}

		/// <summary>
		/// Write Synchronize settings to configPath.
		/// </summary>
		/// <param name="configPath"></param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Portability", "CA1903:UseOnlyApiFromTargetedFramework", MessageId = "System.IO.DirectoryNotFoundException.#get_Message()")]
		private bool WriteSyncSettingFile(string configPath)
		{
			try
			{
				// The using block closes the file before AddHistory records the path.
				using (XmlWriter configWriter = XmlWriter.Create(configPath))
				{
					WriteSyncSettings(configWriter);
				}
				// The path enters the history only after a successful write.
				AddHistory(configPath);
				return true;
			}
			catch (DirectoryNotFoundException)
			{
				// directory not found
				MessageBox.Show(Resources.mesNoSyncFileDIr + ":" + configPath, Resources.mesError,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (IOException)
			{
				// some I/O error
				MessageBox.Show("IOException:" + configPath, Resources.mesError,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch (InvalidOperationException)
			{
				// writer is closed or in error state
				MessageBox.Show(Resources.mesSyncFileWriteFailed + ":" + configPath, Resources.mesError,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return false;
		}

		/// <summary>
		/// Write Synchronize settings.
		/// </summary>
		/// <param name="configWriter">XmlWriter object</param>
		private void WriteSyncSettings(XmlWriter configWriter)
		{
			// write XML
			configWriter.WriteStartElement("settings");

			// version no
			configWriter.WriteStartElement("version");
			// Version 1 tells ReadCopyDir that copydir paths are stored as written. Files without
			// this element are read as version 0.
			configWriter.WriteString("1");
			configWriter.WriteEndElement();

			// sync settings
			configWriter.WriteStartElement("dirset");
			for (int i = 0; i < settings.Count; i++)
			{
				configWriter.WriteStartElement("set");
				configWriter.WriteAttributeString("SetName", settings[i].Name);

				configWriter.WriteStartElement("fromdir");
				configWriter.WriteString(settings[i].SyncFrom);
				configWriter.WriteEndElement();

				configWriter.WriteStartElement("todir");
				configWriter.WriteString(settings[i].SyncTo);
				configWriter.WriteEndElement();

				configWriter.WriteStartElement("nosyncsubfolder");
				// Written as 1/0. The reader treats only 1 as true.
				configWriter.WriteValue(settings[i].NoSyncSubFolder ? 1 : 0);
				configWriter.WriteEndElement();
				
				// exclude folders
				for (int j = 0; j < settings[i].DirFilter.Count; j++)
				{
					configWriter.WriteStartElement("excludedir");
					configWriter.WriteAttributeString(FILTER_TYPE, settings[i].DirFilter[j].FilterType.ToString());
					configWriter.WriteString(settings[i].DirFilter[j].FilterPattern);
					configWriter.WriteEndElement();
				}
				// exclude files
				for (int j = 0; j < settings[i].FileFilter.Count; j++)
				{
					configWriter.WriteStartElement("excludefile");
					configWriter.WriteAttributeString(FILTER_TYPE, settings[i].FileFilter[j].FilterType.ToString());
					configWriter.WriteString(settings[i].FileFilter[j].FilterPattern);
					configWriter.WriteEndElement();
				}
				for (int j = 0; j < settings[i].CopySettings.Count; j++)
				{
					configWriter.WriteStartElement("copydir");
					// copy direction: "1" when CopyDirection is 1, otherwise "0"
					string copyDirection = "0";
					// Any direction other than 1 is stored as "0". The reader maps anything other
					// than "0" to 1.
					if (settings[i].CopySettings[j].CopyDirection == 1)
					{
						copyDirection = "1";
					}
					configWriter.WriteAttributeString("direction", copyDirection);
					configWriter.WriteString(settings[i].CopySettings[j].CopyPath);
					configWriter.WriteEndElement();
				}
				configWriter.WriteEndElement();
			}
			configWriter.WriteEndElement();

			configWriter.WriteEndElement();
			configWriter.Flush();
		}
	
		/// <summary>
		/// Write application settings to configPath.
		/// </summary>
		/// <param name="configPath"></param>
		private void WriteAppliSettingFile(string configPath)
		{
			// write XML
			XmlWriter configWriter = XmlWriter.Create(configPath);
			configWriter.WriteStartElement("settings");
			// application settings
			configWriter.WriteStartElement("appliset");
			// Last used configuration file
			if (!string.IsNullOrEmpty(settingHistory[0]))
			{
				configWriter.WriteStartElement("configfile");
				configWriter.WriteString(settingHistory[0]);
				configWriter.WriteEndElement();
			}
			// Second last 
			if (!string.IsNullOrEmpty(settingHistory[1]))
			{
				configWriter.WriteStartElement("configfile2");
				configWriter.WriteString(settingHistory[1]);
				configWriter.WriteEndElement();
			}
			// Third last configuration path
			if (!string.IsNullOrEmpty(settingHistory[2]))
			{
				configWriter.WriteStartElement("configfile3");
				configWriter.WriteString(settingHistory[2]);
				configWriter.WriteEndElement();
			}
			// 4th
			if (!string.IsNullOrEmpty(settingHistory[3]))
			{
				configWriter.WriteStartElement("configfile4");
				configWriter.WriteString(settingHistory[3]);
				configWriter.WriteEndElement();
			}
			// 5th
			if (!string.IsNullOrEmpty(settingHistory[4]))
			{
				configWriter.WriteStartElement("configfile5");
				configWriter.WriteString(settingHistory[4]);
				configWriter.WriteEndElement();
			}
			// Column width of From paths
			configWriter.WriteStartElement(FROM_PATH_WIDTH);
			configWriter.WriteValue(columnHeader1.Width);
			configWriter.WriteEndElement();
			// To paths
			configWriter.WriteStartElement(TO_PATH_WIDTH);
			configWriter.WriteValue(columnHeader3.Width);
			configWriter.WriteEndElement();
			int width, height;
			// When maximized or minimized, RestoreBounds holds the normal-state size, so restoring
			// the window does not reuse the maximized size.
			if (this.WindowState == FormWindowState.Normal)
			{
				width = this.Width;
				height = this.Height;
			}
			else
			{
				width = this.RestoreBounds.Width;
				height = this.RestoreBounds.Height;
			}
			configWriter.WriteStartElement(WINDOW_WIDTH);
			configWriter.WriteValue(width);
			configWriter.WriteEndElement();
			configWriter.WriteStartElement(WINDOW_HEIGHT);
			configWriter.WriteValue(height);
			configWriter.WriteEndElement();
			configWriter.WriteStartElement(WINDOW_LEFT);
			configWriter.WriteValue(this.Left);
			configWriter.WriteEndElement();
			configWriter.WriteStartElement(WINDOW_TOP);
			configWriter.WriteValue(this.Top);
			configWriter.WriteEndElement();
			configWriter.WriteStartElement(STOP_ON_FIRST_ERROR);
			if (stop1stToolStripMenuItem.Checked)
			{
				configWriter.WriteString("true");
			}
			else
			{
				configWriter.WriteString("false");
			}
			configWriter.WriteEndElement();
			configWriter.WriteStartElement(IGNORE_LESS_2SEC);
			if (ignoreLess2ToolStripMenuItem.Checked)
			{
				configWriter.WriteString("true");
			}
			else
			{
				configWriter.WriteString("false");
			}
			configWriter.WriteEndElement(); 
			configWriter.WriteStartElement(USE_TRASH);
			if (useRecycleBinToolStripMenuItem.Checked)
			{
				configWriter.WriteString("true");
			}
			else
			{
				configWriter.WriteString("false");
			}
			configWriter.WriteEndElement(); 
			configWriter.WriteStartElement(WINDOW_MAXIMIZED);
			// save window state
			if (this.WindowState == FormWindowState.Maximized)
			{
				configWriter.WriteString("true");
			}
			else
			{
				configWriter.WriteString("false");
			}
			configWriter.WriteEndElement();

			configWriter.WriteEndElement();
			configWriter.WriteEndElement();
			configWriter.Flush();
			configWriter.Close();
		}
		#endregion 

		#region event handlers

		/// <summary>
		/// Exit selected from the File menu.
		/// Save application setting and exit.
		/// </summary>
		/// <param name="sender">The event sender</param>
		/// <param name="e">The event instance</param>
		void ExitApplication(object sender, EventArgs e)
		{
			WriteSetting();
			Application.Exit();
		}

		/// <summary>
		/// Application setting will be saved when Form closes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			WriteSetting();
		}

		/// <summary>
		/// Read application settings and the last used sync setting file.
		/// </summary>
		private void ReadSetting()
		{
			// Read application settings file
			if (portableMode)
			{
				// MULSYNC.XML exists in executable's folder
				string dataFolder = Application.StartupPath;
				// Portable mode always uses MulSync.mul beside the executable and does not read
				// the command-line file.
				settingFileName = dataFolder + "\\MulSync.mul";
				// read setting data, if exists.
				if (File.Exists(settingFileName))
				{
					ReadSyncSettingFile(settingFileName);
					// The file was just loaded, so there is nothing unsaved.
					configSaved = true;
					SetTitle(settingFileName, false);
				}
				String appSetting = dataFolder + "\\MulSync.xml";
				if (File.Exists(appSetting))
				{
					ReadAppSettingFile(appSetting);
				}
				return;
			}

			// use common output data folder.
			string commonDataFolder = null;
			try
			{
				commonDataFolder = Util.GetDataFolder();
			}
			catch (Exception)
			{
				// unable to open setting data in ApplicationData folder.
				// Start new setting.
				// No need to display error message, since user can start new setting, maybe.
				this.Text = "MulSync";
				// A file named on the command line is still read.
				if (fileNameArgument.Length == 0)
					return;
			}
			string configFile = commonDataFolder + "\\MulSync.xml";
			Trace.TraceEvent(TraceEventType.Verbose, 2, "Application setting file : " + configFile);
			// read application setting for Stop on first error, usetrash, ignoreless2sec.
			if (commonDataFolder != null)
				ReadAppSettingFile(configFile);

			// A file named on the command line takes precedence over the last file recorded in the
			// application settings.
			if (fileNameArgument.Length > 0)
			{
				// read sync setting file on command line
				// A file that could not be read is not taken as the current one.
				settingFileName = ReadSyncSettingFile(fileNameArgument) ? fileNameArgument : "";
			}
			else
			{
				// have read this from configuration file
				// this will point to last settings file
				if (settingFileName.Length > 0)
				{
					if (ReadSyncSettingFile(settingFileName))
					{
						settingHistory[0] = settingFileName;
						this.historyMenuItem1.Text = "&1 " + settingFileName;
						this.historyMenuItem1.Visible = true;
						this.historySeparator.Visible = true;
					}
					else
					{
						settingFileName = "";
					}
				}
			}
			// Whatever was loaded matches its file, so the state is marked saved.
			configSaved = true;
			SetTitle(settingFileName, false);
		}

		/// <returns>false when the file could not be read, and then no setting is kept</returns>
		bool ReadSyncSettingFile(string confFile)
		{
			// clear settings;
			settings.Clear();
			checkedListBoxSettings.Items.Clear();
			targetsCount = 0;
			for (int i = 0; i < 5; i++)
			{
				itemsCount[i] = 0;
			}
			SetStatusCount();
			checkButton.Enabled = false;
			checkMenuItem.Enabled = false;

			// restore settings
			Trace.TraceEvent(TraceEventType.Verbose, 3, "Synchronize configuration file : " + confFile);
			XmlDocument doc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			doc.XmlResolver = null;
			bool read = true;
			try
			{
				int version = 0;
				doc.Load(confFile);
				XmlNodeList versionNodes = doc.GetElementsByTagName("version");
				if (versionNodes.Count > 0)
				{
					// A missing version element leaves version at 0, the older path format.
					version = int.Parse(versionNodes[0].InnerText);
				}
				XmlNodeList setList = doc.GetElementsByTagName("dirset");
				for (int i = 0; i < setList.Count; i++)
				{
					// Every child node of dirset is read as a set element.
					IEnumerator iter = setList.Item(i).GetEnumerator();
					while (iter.MoveNext())
					{
						// <set ...>
						XmlNode node = (XmlNode)iter.Current;
						SyncSetting syncSet = new SyncSetting();
						for (int j = 0; j < node.Attributes.Count; j++)
						{
							if (node.Attributes[j].Name.Equals("SetName"))
							{
								syncSet.Name = node.Attributes[j].Value;
							}
						}
						IEnumerator iterator = node.GetEnumerator();
						while (iterator.MoveNext())
						{
							XmlNode tmpNode = (XmlNode)iterator.Current;
							// <fromdir>
							if (tmpNode.Name.Equals("fromdir"))
							{
								syncSet.SyncFrom = tmpNode.InnerText;
							}
							// <todir>
							if (tmpNode.Name.Equals("todir"))
							{
								syncSet.SyncTo = tmpNode.InnerText;
							}
							int val;
							// A non-numeric nosyncsubfolder value leaves the default unchanged.
							if (tmpNode.Name.Equals("nosyncsubfolder") && int.TryParse(tmpNode.InnerText, out val))
							{
								if (val == 1)
								{
									syncSet.NoSyncSubFolder = true;
								}
								else
								{
									syncSet.NoSyncSubFolder = false;
								}
							}
							// <excludedir>
							if (tmpNode.Name.Equals("excludedir"))
							{
								FilterSet filterSet = ReadFilter(tmpNode);
								syncSet.DirFilter.Add(filterSet);
							}
							// <excludefile>
							if (tmpNode.Name.Equals("excludefile"))
							{
								FilterSet filterSet = ReadFilter(tmpNode);
								syncSet.FileFilter.Add(filterSet);
							}
							// <copydir>
							if (tmpNode.Name.Equals("copydir"))
							{
								CopySet copySet = ReadCopyDir(tmpNode, version);
								syncSet.CopySettings.Add(copySet);
							}
						} // </set>
						settings.Add(syncSet);
					}
				}
			}
			catch (Exception)
			{
				// A missing, unreadable or malformed file is reported, and none of it is kept.
				settings.Clear();
				read = false;
				MessageBox.Show(Resources.mesCantOpenFile + ":" + confFile, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// The list box is rebuilt from settings so both stay parallel by index.
			for (int i = 0; i < settings.Count; i++)
			{
				SyncSetting syncSet = settings[i];
				checkedListBoxSettings.Items.Add(syncSet.Name);
			}
			prevSel = checkedListBoxSettings.SelectedIndex;
			settingModified = false;
			this.groupBoxSetting.Text = Resources.mesGroupBoxSetting;
			// The file enters the history only when it was read.
			if (read)
			{
				AddHistory(confFile);
			}
			return read;
		}

		/// <summary>
		/// Read <copydir ...> element.
		/// </summary>
		/// <param name="element">XmlNode representing &lt;copydir&gt;</param>
		/// <returns>CopySet object</returns>
		CopySet ReadCopyDir(XmlNode element, int version)
		{
			CopySet copySet = new CopySet();

			/* V1.0 added version tag to support relative path. */
			copySet.CopyPath = element.InnerText;
			// Version-0 files get a leading backslash on the copy path. For example, "sub" becomes
			// "\sub".
			if (version == 0)
			{
				copySet.CopyPath = @"\" + copySet.CopyPath;
			}

			// copy direction
			for (int j = 0; j < element.Attributes.Count; j++)
			{
				if (element.Attributes[j].Name.Equals("direction"))
				{
					if (element.Attributes[j].Value.Equals("0"))
					{
						copySet.CopyDirection = 0;
					}
					else
					{
						copySet.CopyDirection = 1;
					}
				}
			}
			return copySet;
		}

		/// <summary>
		/// read XmlElement as Filter and return FilterSet
		/// </summary>
		/// <param name="element"></param>
		/// <returns></returns>
		FilterSet ReadFilter(XmlNode element)
		{
			FilterSet filterSet = new FilterSet();
			filterSet.FilterPattern = element.InnerText;
			// An exact match is the default when the attribute is missing or not numeric.
			filterSet.FilterType = EDirectoryFilterType.TYPE_EQ;
			for (int j = 0; j < element.Attributes.Count; j++)
			{
				if (element.Attributes[j].Name.Equals(FILTER_TYPE))
				{
					string filterType = element.Attributes[j].Value;
					try
					{
						filterSet.FilterType = int.Parse(filterType);
					}
					catch (FormatException)
					{
					}
				}
			}
			return filterSet;
		}
		
		/// <summary>
		/// Read Application settings.
		/// </summary>
		/// <param name="confFile"></param>
		void ReadAppSettingFile(string confFile)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.Load(confFile);
				XmlNodeList elemList = doc.GetElementsByTagName(FROM_PATH_WIDTH);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					try
					{
						int width = int.Parse(val);
						// Non-positive widths are ignored, so the column keeps its designer width.
						if (width > 0)
						{
							columnHeader1.Width = width;
						}
					}
					catch (Exception)
					{
					}
				}
				elemList = doc.GetElementsByTagName(TO_PATH_WIDTH);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					try
					{
						int width = int.Parse(val);
						if (width > 0)
						{
							columnHeader3.Width = width;
						}
					}
					catch (Exception)
					{
					}
				}
				elemList = doc.GetElementsByTagName(WINDOW_LEFT);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					try
					{
						_winLeft = int.Parse(val);
						// _setLeft and _setTop are set only when parsing succeeds, so a bad value
						// leaves the position flag unset.
						_setLeft = true;
					}
					catch (Exception)
					{
						_winLeft = 0;
					}
				}
				elemList = doc.GetElementsByTagName(WINDOW_TOP);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					try
					{
						_winTop = int.Parse(val);
						_setTop = true;
					}
					catch (Exception)
					{
						_winTop = 0;
					}
				}
				elemList = doc.GetElementsByTagName(WINDOW_WIDTH);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					try
					{
						int width = int.Parse(val);
						if (width > 0)
						{
							_winWidth = width;
						}
					}
					catch (Exception)
					{
					}
				}
				elemList = doc.GetElementsByTagName(WINDOW_HEIGHT);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					try
					{
						int height = int.Parse(val);
						if (height > 0)
						{
							_winHeight = height;
						}
					}
					catch (Exception)
					{
					}
				}
				elemList = doc.GetElementsByTagName(WINDOW_MAXIMIZED);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					// Only the exact text "true" maximizes. Any other value leaves the window
					// state unchanged.
					if (!string.IsNullOrEmpty(val) && val.Equals("true"))
					{
						this.WindowState = FormWindowState.Maximized;
					}
				}
				elemList = doc.GetElementsByTagName(STOP_ON_FIRST_ERROR);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					if (!string.IsNullOrEmpty(val))
					{
						if (val.Equals("true"))
						{
							stop1stToolStripMenuItem.Checked = true;
						}
						else
						{
							stop1stToolStripMenuItem.Checked = false;
						}
					}
				}
				elemList = doc.GetElementsByTagName(IGNORE_LESS_2SEC);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					if (!string.IsNullOrEmpty(val))
					{
						if (val.Equals("true"))
						{
							ignoreLess2ToolStripMenuItem.Checked = true;
						}
						else
						{
							ignoreLess2ToolStripMenuItem.Checked = false;
						}
					}
				}
				elemList = doc.GetElementsByTagName(USE_TRASH);
				for (int i = 0; i < elemList.Count; i++)
				{
					String val = elemList.Item(i).InnerText;
					if (!string.IsNullOrEmpty(val))
					{
						if (val.Equals("true"))
						{
							useRecycleBinToolStripMenuItem.Checked = true;
						}
						else
						{
							useRecycleBinToolStripMenuItem.Checked = false;
						}
					}
				}
				elemList = doc.GetElementsByTagName("configfile");
				for (int i = 0; i < elemList.Count; i++)
				{
					settingFileName = elemList.Item(i).InnerText;
					settingHistory[0] = elemList.Item(i).InnerText;
					if (!string.IsNullOrEmpty(settingFileName))
					{
						this.historyMenuItem1.Text = "&1 " + settingHistory[0];
						this.historyMenuItem1.Visible = true;
					}
					else
					{
						// An empty configfile stops reading, so configfile2 to configfile5 are not
						// restored.
						return;
					}
				}
				if (settingFileName == null)
				{
					return;
				}
				elemList = doc.GetElementsByTagName("configfile2");
				for (int i = 0; i < elemList.Count; i++)
				{
					settingHistory[1] = elemList.Item(i).InnerText;
					this.historyMenuItem2.Text = "&2 " + settingHistory[1];
					this.historyMenuItem2.Visible = true;
				}
				elemList = doc.GetElementsByTagName("configfile3");
				for (int i = 0; i < elemList.Count; i++)
				{
					settingHistory[2] = elemList.Item(i).InnerText;
					this.historyMenuItem3.Text = "&3 " + settingHistory[2];
					this.historyMenuItem3.Visible = true;
				}
				elemList = doc.GetElementsByTagName("configfile4");
				for (int i = 0; i < elemList.Count; i++)
				{
					settingHistory[3] = elemList.Item(i).InnerText;
					this.historyMenuItem4.Text = "&4 " + settingHistory[3];
					this.historyMenuItem4.Visible = true;
				}
				elemList = doc.GetElementsByTagName("configfile5");
				for (int i = 0; i < elemList.Count; i++)
				{
					settingHistory[4] = elemList.Item(i).InnerText;
					this.historyMenuItem5.Text = "&5 " + settingHistory[4];
					this.historyMenuItem5.Visible = true;
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region menu event handlerss
		/// <summary>
		/// About menu was clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void AboutMenuItem_Click(object sender, EventArgs e)
		{
			// The main form is dimmed while the modal About dialog is open, then restored.
			this.Opacity = 0.80;
			AboutDialog dialog = new AboutDialog();
			dialog.ShowDialog(this);
			this.Opacity = 1;
		}

		#endregion

		#region copy related

		/// <summary>
		/// Start file copying.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CopyButton_Click(object sender, EventArgs e)
		{
			StartFileCopy();
		}

		/// <summary>
		/// Start File copy
		/// </summary>
		void StartFileCopy()
		{
			copyProc = new CopyProc();
			copyDialog = new CopyForm();
			copyProc.Trace = this.Trace;

			// get windows version
			uint ver = Win32.GetVersion();
			// GetVersion packs the major version in the low byte and the minor version in the next
			// byte. For example, 6.1 gives majorVer 6 and minorVer 1, so the taskbar object is
			// created, while 6.0 does not get one.
			uint majorVer = ver & 0xFF;
			uint minorVer = (ver >> 8) & 0xFF;
			if (majorVer > 6 || (majorVer == 6 && minorVer > 0))
			{
				// ITaskbarList3 exists only from Windows 7 (6.1) on. On older systems taskbar
				// stays null, and CopyProgressChanged checks for that before using it.
				taskbar = (ITaskbarList3)new CoTaskbarList();
			}
			// These checks run after copyProc and copyDialog are created, so an early return
			// leaves them unused and the main form still enabled.
			if (targets == null)
			{
				MessageBox.Show(Resources.mesNoCheck, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (targets.targets == null)
			{
				MessageBox.Show(Resources.mesNoCheck, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (targets.targets.Count < 1)
			{
				MessageBox.Show(Resources.mesNoCheck, Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// disable MainForm during copy.
			this.AddOwnedForm(copyDialog);
			// The main form is disabled so the settings cannot be edited while the worker reads
			// the targets.
			this.Enabled = false;
			this.copyDialog.Show(this);
			copyDialog.CopyProc = copyProc;
			errorForm = new ErrorForm();
			copyProc.ErrorReportForm = errorForm;
			copyProc.StopOnFirstError = stop1stToolStripMenuItem.Checked;
			Trace.TraceEvent(TraceEventType.Verbose, 4, "Stop on first error : " + stop1stToolStripMenuItem.Checked);
			copyProc.UseTrash = this.useRecycleBinToolStripMenuItem.Checked;
			// Reading Handle needs the dialog's window to exist, which Show above has already
			// created.
			copyProc.ProgressWindowHandle = copyDialog.Handle;
			copyProc.Targets = targets.targets;
			worker = new BackgroundWorker();
			copyProc.Worker = worker;
			// DoWork runs on a pool thread. RunWorkerCompleted and ProgressChanged are raised on
			// the UI thread because RunWorkerAsync is called from it, so those handlers may touch
			// controls.
			worker.DoWork += copyProc.Run;
			worker.RunWorkerCompleted += CopyFileEnd;
			worker.ProgressChanged += CopyProgressChanged;
			// Both flags must be set before RunWorkerAsync. ReportProgress throws when
			// WorkerReportsProgress is false, and CancelAsync throws when cancellation is not
			// supported.
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = true;
			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Copy progress bar.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void CopyProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The value must lie within the bar's Minimum..Maximum or the setter throws.
			copyDialog.progressBar1.Value = e.ProgressPercentage;
			// and also inform progress to task bar.
			if (taskbar != null)
			{
				// first call change the mode
				taskbar.SetProgressState(this.Handle, TBPFLAG.TBPF_NORMAL);
				// second call actually change the progress
				taskbar.SetProgressValue(this.Handle, (ulong)e.ProgressPercentage, 100);
			}
		}
		#endregion
	}
}
