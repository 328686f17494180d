/*
 * Holds one synchronization job. It has a name, source and destination folders each kept in two
 * forms, a run flag, a switch for skipping subfolders, folder and file filter lists, per-file copy
 * settings and a format version. The constructor sets every string to empty and every list to a
 * new empty list, so callers can read the strings or add to the lists without null checks.
 */
using System.Collections.Generic;

namespace MulSync
{
    public class SyncSetting
    {
        public string Name { get; set; }                                // 設定名
        public string SyncFrom { get; set; }                            // 比較元ディレクトリ
        /// <summary>
        /// Kept separately from SyncFrom, so the two can hold different strings.
        /// </summary>
        public string RealSyncFrom { get; set; }                        // 比較元ディレクトリ
        public string SyncTo { get; set; }                              // 比較先ディレクトリ
        /// <summary>
        /// Kept separately from SyncTo, in the same way as RealSyncFrom.
        /// </summary>
        public string RealSyncTo { get; set; }                          // 比較先ディレクトリ
        public bool Execute { get; set; }                               // 実行可否
        public bool NoSyncSubFolder { get; set; }                       // サブフォルダの同期をしない
        public List<FilterSet> DirFilter { get; set; }                  // フォルダフィルタ
        public List<FilterSet> FileFilter { get; set; }                 // ファイルフィルタ
        public List<CopySet> CopySettings { get; set; }                 // ファイルごとの上書き設定
        // バージョン情報
        public int SettingVersion { get; set; }                         // 設定バージョン

        // コンストラクタ
        public SyncSetting()
        {
            Name = "";
            SyncFrom = "";
            RealSyncFrom = "";
            SyncTo = "";
            RealSyncTo = "";
            DirFilter = new List<FilterSet>();
            FileFilter = new List<FilterSet>();
            CopySettings = new List<CopySet>();

            // False means subfolders are synchronized unless the user turns this on.
            NoSyncSubFolder = false;

            // New settings start at version 1. Execute is not set, so it starts false.
            SettingVersion = 1;
        }
    }
}
