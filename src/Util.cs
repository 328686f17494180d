/*
 * Static helpers shared by the forms. They cover the per-user data folder under roaming
 * application data and help lookup that tries a folder named after the UI culture before a global
 * folder. They also convert drive-less paths, pick a subfolder under a base folder, and place
 * dialogs relative to their owner. GetDataFolder only finds the folder after CreateDataFolder has
 * made it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MulSync
{
	/// <summary>
	/// アプリケーションで共用するユーティリティークラス
	/// </summary>
	
	internal class Util
	{
		//一般ライブラリー
		public static string CreateDataFolder()
		{
			string dstDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			dstDir = dstDir + @"\Pellevex";
			if (Directory.Exists(dstDir) == false){
				Directory.CreateDirectory(dstDir);
			}
			dstDir = dstDir + @"\MulSync";
			if (Directory.Exists(dstDir) == false){
				Directory.CreateDirectory(dstDir);
			}
			// Returns the same full path whether the folders already existed or were just created.
			return dstDir;
		}
		public static string GetDataFolder()
		{
			string dstDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			dstDir = dstDir + @"\Pellevex\MulSync";
			if (Directory.Exists(dstDir) == false){
				throw new DirectoryNotFoundException();
			}
			return dstDir;
		}

		public static void ShowHelp(string helpFile)
		{
			try {
				System.Globalization.CultureInfo inf = System.Threading.Thread.CurrentThread.CurrentUICulture;

				//まず言語用ヘルプを探してみる
				string targetHelpFile = Application.StartupPath + @"\" + inf.IetfLanguageTag + @"\" + helpFile;
				System.Diagnostics.Process process = new System.Diagnostics.Process();
				// With a UI culture of en-US the first candidate is StartupPath\en-US\helpFile;
				// the fallback path is not checked for existence.
				if (File.Exists(targetHelpFile) == false){
					//見つからなかったら日本語ヘルプ
					targetHelpFile = Application.StartupPath + @"\global\" + helpFile;
				}
				process.StartInfo.FileName = targetHelpFile;
				// The file opens through its shell association; any exception, such as a missing
				// file, is caught and dropped, so the caller never sees a failure.
				process.Start();
			} catch (Exception){
			}
		}
		public static string GetRealPath(string path)
		{
			if (path == null) {
				return path;
			}
			// Only paths starting with "?:" are rewritten; null and all other paths come back
			// unchanged.
			if (path.StartsWith("?:") == false) {
				return path;
			}
			//ドライブなしをリアルなパスに変換
			string exePath = Application.StartupPath;
			//ネットワークパス??
			if (exePath.StartsWith(@"\\")) {
				// For an executable under \\srv\share\app the search from index 2 finds the
				// backslash at 5, so "?:\Data" becomes "\\srv\" plus "Data", giving "\\srv\Data".
				int idx = exePath.IndexOf('\\', 2);
				if (idx == -1){
					return path;
				}
				// Paths of three characters or fewer, such as "?:\", have nothing after the drive
				// part to append and are returned as is.
				if (path.Length < 4){
					return path;
				}
				return exePath.Substring(0, idx + 1) + path.Substring(3);
			}
			//ドライブ付きパス??
			if (exePath.Length < 3) {
				return path;
			}
			if (char.IsLetter(exePath[0]) && exePath[1] == ':'){
				// The executable's drive letter replaces the question mark: run from C:\Apps,
				// "?:\Data" becomes "C:\Data".
				return System.Convert.ToString(exePath[0]) + path.Substring(1);
			}
			return path;
		}
		//指定フォルダの下を選択する
		public static string SelectUnderFolder(IWin32Window parentWindow, string baseFolder, string targetDescription)
		{
			int skipLength;
			// skipLength covers the base folder plus one separator: base "C:\Base" gives 8, and so
			// does "C:\Base\".
			if (baseFolder.EndsWith(@"\")) {
				skipLength = baseFolder.Length;
			}else{
				skipLength = baseFolder.Length + 1;
			}
			//フォルダ選択ダイアログを生成
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.SelectedPath = baseFolder;
			dlg.ShowDialog();
			//最上位なら非対応
			if (dlg.SelectedPath.Equals(baseFolder, System.StringComparison.OrdinalIgnoreCase)) {
				// An empty string is the shared result for choosing the base itself, a folder
				// outside it, or one too short to be under it.
				return "";
			}
			//基準フォルダより小さい場合は非対応
			if (dlg.SelectedPath.Length <= skipLength) {
				MessageBox.Show(parentWindow, string.Format("{0}フォルダの下のフォルダを選択してください。", targetDescription), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return "";
			}
			//基準フォルダ以下かを調べる
			// The separator before skipLength keeps out a sibling such as "C:\BaseX".
			if (dlg.SelectedPath.StartsWith(baseFolder, System.StringComparison.OrdinalIgnoreCase) == false || dlg.SelectedPath[skipLength - 1] != Path.DirectorySeparatorChar){
				MessageBox.Show(parentWindow, string.Format("{0}フォルダの下のフォルダを選択してください。", targetDescription), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return "";
			}
			// Selecting "C:\Base\Sub" under base "C:\Base" returns "Sub", a path relative to the
			// base.
			return dlg.SelectedPath.Substring(skipLength);
		}
		//指定ウィンドウの中央に自ウィンドウを移動
		public static void Centering(System.Windows.Forms.Form parent, Form target)
		{
			int ownerWidth = parent.Size.Width;
			int ownerHeight = parent.Size.Height;
			int targetWidth = target.Size.Width;
			int targetHeight = target.Size.Height;
			int newTop;
			int newLeft;
			if (targetWidth >= ownerWidth) {
				newLeft = parent.Left + 1;
			}else{
				// Using 45 percent of the spare space puts the dialog slightly left of and above
				// center: owner 800 wide and target 400 wide gives owner left plus 180.
				newLeft = parent.Left + (ownerWidth - targetWidth) * 45 / 100;
			}
			if (targetHeight >= ownerHeight) {
				newTop = parent.Top + 1;
			}else{

				newTop = parent.Top + (ownerHeight - targetHeight) * 45 / 100;
			}
			target.Left = newLeft;
			target.Top = newTop;
		}
		public static void AdjustLeftTop(Form target)
		{
			// The owner must be set, since its position is the starting point ten pixels inside
			// its top-left corner.
			int adjLeft = target.Owner.Left + 10;
			int adjTop = target.Owner.Top + 10;
			System.Drawing.Rectangle rect = SystemInformation.VirtualScreen;
			//画面内に収める
			if (adjLeft < rect.Left) {
				adjLeft = rect.Left;
			}
			// The virtual screen spans all monitors, so the dialog is pulled back only when it
			// would leave the whole desktop.
			if (rect.Left + rect.Width < adjLeft + target.Width) {
				adjLeft = (rect.Left + rect.Width) - target.Width;
			}
			if (adjTop < rect.Top) {
				adjTop = rect.Top;
			}
			if (rect.Top + rect.Height < adjTop + target.Height) {
				adjTop = (rect.Top + rect.Height) - target.Height;
			}
			target.Left = adjLeft;
			target.Top = adjTop;
		}
		//ヘルプを開く
		public static void ShowDetailHelp(System.Windows.Forms.Form targetForm)
		{
			HelpNavigator helpNavigator = HelpNavigator.TopicId;
			System.Globalization.CultureInfo inf = System.Threading.Thread.CurrentThread.CurrentUICulture;
			string targetHelpFile = Application.StartupPath + @"\" + inf.IetfLanguageTag + @"\" + "MulSync.chm";
			if (File.Exists(targetHelpFile) == false){
				targetHelpFile = Application.StartupPath + @"\global\" + "MulSync.chm";
			}
			// Every form opens the same topic id, 1002, in the culture-specific help file, or in
			// the global one when the culture file is absent.
			System.Windows.Forms.Help.ShowHelp(targetForm, targetHelpFile, helpNavigator, "1002");
		}
	}
}
