/*
 * Builds the list of copy, create and delete items for every enabled SyncSetting, running as a
 * BackgroundWorker's DoWork handler through OnDoWork. For each setting, GetTarget lists the source
 * and destination trees on two threads. GetFiles and CreateFileItem walk each tree with
 * FindFirstFileEx and FindNextFile into a case-insensitive sorted dictionary keyed by the path
 * relative to the root, leaving out filtered folders and files. CompareFromTo then pairs each
 * source entry with the destination entry of the same key and picks a direction from kind,
 * whole-second write time, size and per-path copy priority, marking what it consumes.
 * CompareToFrom afterwards turns each destination entry still unmarked into an item. Aborted and
 * Worker.CancellationPending are polled throughout, and a stop leaves CheckResult false.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using System.ComponentModel;

namespace MulSync
{
    /// <summary>
    /// 同期対象の情報を格納するクラス
    /// 
    /// 同期設定
    /// 差分情報取得
    /// 
    /// </summary>
    class SyncTargets
    {
        /// <summary>
        /// Win32 error code that, when FindNextFile fails with it, keeps the GetFiles loop going
        /// instead of ending the enumeration.
        /// </summary>
        const int ERROR_MORE_DATA = 234;

        /// <summary>
        /// 個別コピー設定の優先方向（同期元優先）
        /// </summary>
        const int COPY_PRIORITY_FROM = 0;

        /// <summary>
        /// 個別コピー設定の優先方向（同期先優先）
        /// </summary>
        const int COPY_PRIORITY_TO = 1;

        /// <summary>
        /// 削除対象を示す同期方向
        /// </summary>
        const int DIRECTION_DELETE = 6;

        /// <summary>
        /// Per-setting listings keyed by partName, the path after the root, which starts with a
        /// separator. GetTarget recreates them with an OrdinalIgnoreCase comparer for each setting,
        /// so keys differing only in letter case count as one.
        /// </summary>
        SortedDictionary<string, FileItem> fromInfo;
        SortedDictionary<string, FileItem> toInfo;
        /// <summary>
        /// activeSetting, the two filter arrays and the info level are set by GetTarget before the
        /// listing threads start, and the threads only read them.
        /// </summary>
        SyncSetting activeSetting;
        /// <summary>
        /// Each listing thread writes only its own result flag; false means the root was empty,
        /// missing or could not be opened.
        /// </summary>
        bool fromListResult;
        bool toListResult;

        string fromDirectory;
        string toDirectory;
        /// <summary>
        /// Counters of items by outcome, reset at the start of GetTarget and increased as items are
        /// added to targets.
        /// </summary>
        public int ToSrcItems { get; set; }
        public int ToDestItems { get; set; }
        public int ConfrictItems { get; set; }
        public int DeleteItems { get; set; }
        public int NoActionItems { get; set; }
        internal List<SyncSetting> Settings { get; set; }
        internal List<SyncTargetItem> targets { get; set; }
        public bool CheckResult { get; set; }
        /// <summary>
        /// Aborted is polled by the listing loops and the comparisons, alongside
        /// Worker.CancellationPending; either one ends the work early with CheckResult left false.
        /// </summary>
        public bool Aborted { get; set; }
        public int Progress { get; set; }
        /// <summary>
        /// Worker must be set before GetTarget runs, since its CancellationPending and
        /// ReportProgress are used without a null check.
        /// </summary>
        public BackgroundWorker Worker { get; set; }
        /// <summary>
        /// When true, write times up to ThresholdNewerMax seconds apart count as equal in
        /// CompareFromTo.
        /// </summary>
        public bool IgnoreLess2Sec { get; set; }

        FilterSet[] _currentDirFilter;
        FilterSet[] _currentFileFilter;

        /// <summary>
        /// FindFirstFileEXの引数に必要なデータをOSバージョンで分けて保持
        /// </summary>
        int _findexInfoLevels;

        /// <summary>
        /// ある基準と、それからの差の閾値を定義する
        /// </summary>
        long ThresholdNewerMax = 2;

        /// <summary>
        /// 指定フォルダ以下のファイル情報を取得
        /// </summary>
        /// <param name="infoList"></param>
        /// <param name="targetDir"></param>
        /// <param name="baseLen"></param>
        /// <returns></returns>
        bool GetFiles(SortedDictionary<string, FileItem> infoList, StringBuilder targetDir, int baseLen)
        {
            // Appends the separator and records the builder's length with it, so CreateFileItem
            // can cut the builder back to that length after each entry.
            targetDir.Append(Path.DirectorySeparatorChar);
            int builderLength = targetDir.Length;
            IntPtr search;

            Win32.WIN32_FIND_DATA newInfo;
            // The search pattern is the folder plus an asterisk; the next line drops the asterisk
            // again, so the builder holds just the folder and separator.
            search = Win32.FindFirstFileEx(targetDir.Append("*").ToString(), _findexInfoLevels, out newInfo, 0, (IntPtr)0, 0);
            targetDir.Length--;
            // -1 is INVALID_HANDLE_VALUE. Only a failure to open this folder returns false, and
            // for a subfolder CreateFileItem does not check that result.
            if (search.ToInt64() == -1)
            {
                return false;
            }
            CreateFileItem(infoList, targetDir, baseLen, builderLength, ref newInfo);
            bool goNext = true;
            Win32.WIN32_FIND_DATA next;
            while (goNext)
            {
                // Stopping returns true, not false, so GetTarget learns of the stop from Aborted
                // or CancellationPending rather than from the result flags.
                if (Aborted)
                {
                    Win32.FindClose(search);
                    return true;
                }
                if (Worker.CancellationPending)
                {
                    Win32.FindClose(search);
                    return true;
                }
                goNext = Win32.FindNextFile(search, out next);
                if (goNext)
                {
                    CreateFileItem(infoList, targetDir, baseLen, builderLength, ref next);
                }
                else
                {
                    // Any other failure, including the end of the listing, leaves goNext false and
                    // ends the loop.
                    if (Win32.GetLastError() == ERROR_MORE_DATA)
                    {
                        goNext = true;
                    }
                }
            }
            Win32.FindClose(search);
            return true;
        }

        /// <summary>
        /// 見つかったファイル/ディレクトリから、必要な情報を生成してリストに格納
        /// </summary>
        /// <param name="infoList"></param>
        /// <param name="targetDir"></param>
        /// <param name="baseLen"></param>
        /// <param name="builderLen"></param>
        /// <param name="newInfo"></param>
        /// <returns></returns>
        bool CreateFileItem(SortedDictionary<string, FileItem> infoList, StringBuilder targetDir, int baseLen, int builderLen, ref Win32.WIN32_FIND_DATA newInfo)
        {
            string path;
            string partName;

            // The . and .. entries in a folder listing are skipped, or the walk would loop back
            // into the same or the parent folder.
            if (newInfo.cFileName == "." || newInfo.cFileName == "..")
            {
                return true;
            }

            targetDir.Append(newInfo.cFileName);
            path = targetDir.ToString();
            // partName starts at baseLen, the root length without its trailing separator, so it
            // keeps the leading separator: root C:\data and path C:\data\sub\a.txt give
            // \sub\a.txt.
            partName = targetDir.ToString(baseLen, path.Length - baseLen);

            ulong fileSize;

            // A filtered folder is neither listed nor descended into, so nothing beneath it
            // appears. With NoSyncSubFolder set, no subfolder is listed or walked, but files
            // directly under the root still are.
            if ((newInfo.dwFileAttributes & Win32.FILE_ATTRIBUTE_DIRECTORY) == Win32.FILE_ATTRIBUTE_DIRECTORY)
            {
                //ディレクトリ情報を取得（再帰の必要あり）
                //フィルタに登録されているかチェック
                if (!IsFilterdDirectory(path, newInfo.cFileName, partName))
                {
                    //同期サブフォルダOff指定がない場合はサブフォルダを同期
                    if (!activeSetting.NoSyncSubFolder)
                    {
                        // Size and FILETIME write time are each joined from two 32-bit halves,
                        // with the high half shifted left 32 bits; the uint casts keep a half that
                        // is stored as a signed value from sign-extending.
                        fileSize = newInfo.nFileSizeHigh;
                        fileSize = (fileSize << 32) + newInfo.nFileSizeLow;
                        ulong lowPart= (uint)newInfo.ftLastWriteTime.dwLowDateTime;
                        ulong highPart = (uint)newInfo.ftLastWriteTime.dwHighDateTime;
                        ulong lastWirteInt = (highPart << 32) + lowPart;
                        FileItem item = new FileItem(path, partName, newInfo.cFileName, lastWirteInt, (long)lastWirteInt, newInfo.dwFileAttributes, false, fileSize);
                        infoList.Add(item.partName, item);
                        // The recursion reuses the same builder, which now ends with this folder's
                        // name; GetFiles adds the separator.
                        GetFiles(infoList, targetDir, baseLen);
                    }
                }
            }
            else
            {
                //ファイル情報を取得
                //フィルタに登録されているかチェック
                if (!IsFilterdFile(newInfo.cFileName))
                {
                    fileSize = newInfo.nFileSizeHigh;
                    fileSize = (fileSize << 32) + newInfo.nFileSizeLow;
                    ulong lowPart = (uint)newInfo.ftLastWriteTime.dwLowDateTime;
                    ulong highPart = (uint)newInfo.ftLastWriteTime.dwHighDateTime;
                    ulong lastWirteInt = (highPart << 32) + lowPart;
                    FileItem item=new FileItem(path, partName, newInfo.cFileName, lastWirteInt, (long)lastWirteInt, newInfo.dwFileAttributes, true, fileSize);
                    infoList.Add(item.partName,item);
                }
            }

            // Cutting the builder back to builderLen, the parent folder plus separator, undoes the
            // name appended above and whatever the recursion left, so the next sibling starts from
            // the parent.
            targetDir.Length = builderLen;
            return true;
        }


        /// <summary>
        /// ファイルは指定した拡張子以下はリストに加えない
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool IsFilterdFile(string name)
        {
            // Files are matched by bare name only, in filter order, stopping at the first hit. An
            // empty filter array excludes nothing, and filter types other than the three known
            // ones never match.
            foreach (var ff in _currentFileFilter)
            {
                string pattern = ff.FilterPattern;
                int type = ff.FilterType;

                switch (type)
                {
                    case EDirectoryFilterType.TYPE_EQ:
                        //0:完全一致
                        if (name.Equals(pattern, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                        break;

                    case EDirectoryFilterType.TYPE_WILDCARD:
                        //1:ワイルドカードマッチ
                        if (WildCard.IsMatch(name, pattern, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                        break;

                    // RegexObj is expected to be built by compile(), which GetTarget calls on each
                    // filter before the listing starts.
                    case EDirectoryFilterType.TYPE_REGEX:
                        //2:正規表現
                        if (ff.RegexObj.IsMatch(name))
                        {
                            return true;
                        }
                        break;

                    default:
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// ディレクトリは指定したワイルドカード以下はリストに加えない
        /// </summary>
        /// <param name="fullName"></param>
        /// <param name="fileName"></param>
        /// <param name="partName"></param>
        /// <returns></returns>
        bool IsFilterdDirectory(string fullName, string fileName, string partName)
        {
            string name;
            foreach (var df in _currentDirFilter)
            {
                string pattern= df.FilterPattern;
                int type = df.FilterType;

                // A pattern starting with the separator is matched against partName, the path from
                // the root; any other pattern is matched against the folder's own name. With
                // TYPE_EQ, \bin excludes only the bin folder directly under the root, while bin
                // excludes every folder named bin. The first character is read without a length
                // check, so a pattern must not be empty.
                if (pattern[0] == Path.DirectorySeparatorChar)
                {
                    name = partName;
                }
                else
                {
                    name = fileName;
                }
                switch (type)
                {
                    case EDirectoryFilterType.TYPE_EQ:
                        if (name.Equals(pattern, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                        break;

                    case EDirectoryFilterType.TYPE_WILDCARD:
                        if (WildCard.IsMatch(name, pattern, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                        break;
                    case EDirectoryFilterType.TYPE_REGEX:
                        if (df.RegexObj.IsMatch(name))
                        {
                            return true;
                        }
                        break;

                    default:
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// 同期元ディレクトリ情報を取得
        /// </summary>
        public void GetFromFiles()
        {
            if (string.IsNullOrEmpty(fromDirectory))
            {
                fromListResult = false;
                return;
            }

            int baseLen1 = fromDirectory.Length;
            // The trailing separator is dropped, and fromDirectory is rewritten, so baseLen1 ends
            // just before the separator that begins every partName: D:\src\ becomes D:\src with
            // baseLen1 6.
            if (fromDirectory[baseLen1 - 1] == Path.DirectorySeparatorChar)
            {
                baseLen1--;
                fromDirectory = fromDirectory.Substring(0, baseLen1);
            }
            // 1024 is only the builder's starting capacity; longer paths make it grow.
            StringBuilder dir1 = new StringBuilder(fromDirectory, 1024);
            if (!Directory.Exists(fromDirectory))
            {
                fromListResult = false;
                return;
            }
            // Runs on a thread started by GetTarget and writes only fromInfo, fromDirectory and
            // fromListResult, the counterparts of the fields GetToFiles writes for the
            // destination.
            fromListResult = GetFiles(fromInfo, dir1, baseLen1);
        }

        /// <summary>
        /// 同期先ディレクトリ情報を取得
        /// </summary>
        public void GetToFiles()
        {
            // Destination counterpart of GetFromFiles, writing toInfo, toDirectory and
            // toListResult.
            if (string.IsNullOrEmpty(toDirectory))
            {
                toListResult = false;
                return;
            }
            int baseLen2 = toDirectory.Length;
            //最後の\を排除
            if (toDirectory[baseLen2 - 1] == Path.DirectorySeparatorChar)
            {
                baseLen2--;
                toDirectory = toDirectory.Substring(0, baseLen2);
            }

            StringBuilder dir2 = new StringBuilder(toDirectory, 1024);

            if (!Directory.Exists(toDirectory))
            {
                toListResult = false;
                return;
            }
            //再帰の起動
            toListResult = GetFiles(toInfo, dir2, baseLen2);
        }

        /// <summary>
        /// DoWork handler for Worker; it ignores e, and results reach the caller through targets,
        /// the counters, Progress and CheckResult.
        /// </summary>
        public void OnDoWork(object sender, DoWorkEventArgs e)
        {
            GetTarget();
        }

        /// <summary>
        /// 同期元から同期先のファイル情報を調べる
        /// </summary>
        public void GetTarget()
        {
            // All results are cleared first, so a run that stops early leaves partial targets and
            // counts with CheckResult false.
            targets = new List<SyncTargetItem>();
            ToSrcItems = 0;
            ToDestItems = 0;
            ConfrictItems = 0;
            DeleteItems = 0;
            NoActionItems = 0;
            CheckResult = false;
            Aborted = false;

            int settingsSize = Settings.Count;

            //OSが最新か調べる

            uint ver = Win32.GetVersion();
            // The low byte holds the major version and the next byte the minor; the high word is
            // the build.
            uint major = ver & 0xff;
            uint minor = (ver >> 8) & 0xff;
            _findexInfoLevels = 0;
            // Major above 6, or 6 with minor above 0, selects level 1; every earlier version keeps
            // 0.
            if (major > 6) //Windows10以上の場合
            {
                _findexInfoLevels = 1; //FindExInfoBasic 高速化オプション
            }
            else if (major == 6 && minor > 0) //Windows7以上の場合
            {
                _findexInfoLevels = 1; //FindExInfoBasic 高速化オプション
            }


            for (int cnt = 0; cnt < settingsSize; cnt++)
            {

                // Settings whose Execute is false are skipped and add no items.
                if (Settings[cnt].Execute)
                {
                    //現在の設定
                    this.activeSetting = Settings[cnt];

                    // The filter lists are copied into arrays and each entry is compiled here,
                    // before the threads start, because both threads read them.
                    _currentDirFilter = activeSetting.DirFilter.ToArray();
                    _currentFileFilter = activeSetting.FileFilter.ToArray();
                    //正規表現が指定されている場合はコンパイルしておく
                    for (int i = 0; i < _currentDirFilter.Length; i++)
                    {
                        _currentDirFilter[i].compile();
                    }
                    for (int i = 0; i < _currentFileFilter.Length; i++)
                    {
                        _currentFileFilter[i].compile();
                    }

                    // New dictionaries for each setting keep one setting's entries and isChecked
                    // marks out of the next.
                    fromInfo = new SortedDictionary<string, FileItem>(StringComparer.OrdinalIgnoreCase);

                    toInfo = new SortedDictionary<string, FileItem>(StringComparer.OrdinalIgnoreCase);

                    // The resolved roots are stored back into the setting because CompareFromTo
                    // and CompareToFrom read RealSyncFrom and RealSyncTo, not these fields, which
                    // the listing threads strip of any trailing separator.
                    fromDirectory = Util.GetRealPath(Settings[cnt].SyncFrom);
                    Settings[cnt].RealSyncFrom = fromDirectory;
                    toDirectory = Util.GetRealPath(Settings[cnt].SyncTo);
                    Settings[cnt].RealSyncTo = toDirectory;

                 
                    ThreadStart fromStart = new ThreadStart(GetFromFiles);
                    ThreadStart toStart = new ThreadStart(GetToFiles);

                    Thread fromThread = new Thread(fromStart);
                    Thread toThread = new Thread(toStart);

                    // Both trees are listed at once on two threads; the loop below only polls
                    // them.
                    fromThread.Start();
                    toThread.Start();

                    bool fromRunning = true;
                    bool toRunning = true;
                    try
                    {
                        // Polls every 50 ms until both threads have ended. On Aborted or
                        // cancellation it returns at once without waiting; the listing threads
                        // check the same flags in GetFiles and stop on their own.
                        while (true)
                        {
                            if (Aborted)
                            {
                                return;
                            }

                            if (Worker.CancellationPending)
                            {
                                return;
                            }
                            if (fromRunning && !fromThread.IsAlive)
                            {
                                fromRunning = false;
                            }
                            if (toRunning && !toThread.IsAlive)
                            {
                                toRunning = false;
                            }
                            if (!fromRunning && !toRunning)
                            {
                                break;
                            }
                            Thread.Sleep(50);
                        }
                    }
                    catch (ThreadInterruptedException) { }
                    catch (ThreadStateException) { }
                    //ファイルの取得に失敗した
                    if (!fromListResult)
                    {
                        // Returning here also skips every later setting, leaving CheckResult
                        // false.
                        return;
                    }
                    if (!toListResult)
                    {
                        return;
                    }


                    if (Aborted)
                    {
                        return;
                    }
                    if (Worker.CancellationPending)
                    {
                        return;
                    }

                    //同期元のみにあるファイルの情報取得
                    CompareFromTo(cnt);
                    if (Aborted)
                    {
                        return;
                    }
                    // Order matters: CompareFromTo has marked or removed every destination entry
                    // it paired or listed, so CompareToFrom sees only entries that exist at the
                    // destination alone.
                    if (Worker.CancellationPending)
                    {
                        return;
                    }

                    //同期先のみにあるファイルの情報取得
                    CompareToFrom(cnt);

                    if (Aborted)
                    {
                        return;
                    }

                    if (Worker.CancellationPending)
                    {
                        return;
                    }

                    // Progress uses the index of the setting just finished, so with 4 settings all
                    // enabled the reports are 0, 25, 50 and 75, and the final 100 comes after the
                    // loop.
                    Progress = cnt * 100 / settingsSize;
                    Worker.ReportProgress(Progress);
                }
            }//end for
            //最終的に100%になる　数が完全一致しない時無いともいえないので
            CheckResult = true;
            Progress = 100;
            Worker.ReportProgress(Progress);
        }

        /// <summary>
        /// Fromに存在するが、Toに無いものの確認
        /// </summary>
        /// <param name="parentDir"></param>
        /// <param name="toDir"></param>
        /// <returns></returns>
        bool SetFromConfrict(string parentDir, string toDir)
        {
            // Called when a source folder meets a destination file at the same relative path.
            // Every entry below the source folder is listed as a NoAction item under a Confrict
            // parent and marked isChecked, so the outer loop in CompareFromTo skips it.
            SyncTargetItem sti;
            string partName;

            //ディレクトリ（子ファイルがある場合は無条件に同期元からの上書き）
            bool isFile = true;

            bool matchFlag = false;
            // With the separator, a sibling such as "sub.txt" is not taken as a child of "sub".
            parentDir += Path.DirectorySeparatorChar;

            // fromInfo iterates in key order, and entries whose paths share the prefix parentDir
            // are contiguous in that order, so once matches have begun, the first non-match ends
            // the block. sub.txt sorts before sub\a because '.' precedes the separator in ordinal
            // order.
            foreach (KeyValuePair<string, FileItem> p in fromInfo)
            {
                FileItem fi = p.Value;
                string fullPath = fi.fullName;
                partName = fi.partName;
                if (fullPath.Length < parentDir.Length)
                {
                    continue;
                }
                if (fullPath.Substring(0, parentDir.Length).Equals(parentDir, StringComparison.OrdinalIgnoreCase))
                {
                    matchFlag = true;
                    if (fullPath.Length == parentDir.Length)
                    {
                        //親ディレクトリ自身は対象外
                        continue;
                    }
                }
                else
                {
                    if (matchFlag)
                    {
                        // CompareFromTo does not read the return value; false only means the loop
                        // stopped after the block.
                        return false;
                    }
                    continue;
                }
                isFile = fi.isFile;
                sti = new SyncTargetItem();
                sti.FileTo = "";
                if (isFile)
                {
                    // The direction the child would have without the conflict goes into
                    // OriginalDirection, while Direction stays NoAction.
                    sti.OriginalDirection = CommonValues.ToDestination;
                }
                else
                {
                    sti.OriginalDirection = CommonValues.CreateDestination;
                }

                fi.isChecked = true;
                sti.FileFrom = fullPath;
                sti.PathFrom = fullPath;
                sti.InfoFrom = fi;
                // toDir has no trailing separator and partName begins with one, so the two join
                // into the destination path at the same relative location.
                sti.PathTo = toDir;
                sti.PathTo += partName;
                sti.AttributeFrom = isFile;
                sti.FromIsFile = isFile;
                sti.ToIsFile = isFile;
                sti.ParentDirection = CommonValues.Confrict;
                sti.Direction = CommonValues.NoAction;
                NoActionItems++;
                targets.Add(sti);
            }

            return true;
        }

        /// <summary>
        /// Mirror of SetFromConfrict for a source file meeting a destination folder: every entry
        /// below the destination folder becomes a NoAction child whose OriginalDirection points
        /// toward the source.
        /// </summary>
        void SetToConfrict(string parentDir, string fromDir)
        {
            SyncTargetItem sti;
            string partName;

            //ディレクトリ（子ファイルがある場合は無条件に同期元からの上書き）
            bool isFile = true;

            bool matchFlg = false;
            // As in SetFromConfrict, the separator keeps siblings out.
            parentDir += Path.DirectorySeparatorChar;

            foreach (KeyValuePair<string, FileItem> p in toInfo)
            {
                FileItem fi = p.Value;
                string fullPath = fi.fullName;
                if (fullPath.Length < parentDir.Length)
                {
                    continue;
                }
                if (fullPath.Substring(0, parentDir.Length).Equals(parentDir, StringComparison.OrdinalIgnoreCase))
                {
                    matchFlg = true;
                    if (fullPath.Length == parentDir.Length)
                    {
                        //親ディレクトリ自身は対象外
                        continue;
                    }
                }
                else
                {
                    // Same contiguous-block reasoning as in SetFromConfrict, ending with break
                    // instead of return.
                    if (matchFlg)
                    {
                        break;
                    }
                    continue;
                }
                partName = fi.partName;
                isFile = fi.isFile;
                sti = new SyncTargetItem
                {
                    FileFrom = ""
                };
                if (isFile)
                {
                    sti.OriginalDirection = CommonValues.ToSource;
                }
                else
                {
                    sti.OriginalDirection = CommonValues.CreateSource;
                }

                fi.isChecked = true;
                sti.FileTo = fullPath;
                sti.PathTo = fullPath;
                sti.InfoTo = p.Value;


                sti.PathFrom = fromDir;
                sti.PathFrom += partName;
                sti.AttributeTo = isFile;
                sti.FromIsFile = isFile;
                sti.ToIsFile = isFile;
                sti.ParentDirection = CommonValues.Confrict;
                sti.Direction = CommonValues.NoAction;
                NoActionItems++;
                targets.Add(sti);

            }
        }

        /// <summary>
        /// Fromにあるファイルの意図を判別し、作業リストに格納
        /// </summary>
        /// <param name="target"></param>
        void CompareFromTo(int target)
        {
            // The roots come back from the setting, where GetTarget stored them, and lose any
            // trailing separator, so fromDir and toDir end just before the separator that starts
            // each partName.
            var realFrom = Util.GetRealPath(Settings[target].RealSyncFrom);
            var realTo = Util.GetRealPath(Settings[target].RealSyncTo);

            int fromBaseLen = realFrom.Length;
            int toBaseLen = realTo.Length;

            bool isFile = true;
            bool toIsFile = true;


            string fromDir = realFrom;
            string toDir = realTo;

            //最後の\を排除
            if (realFrom[realFrom.Length - 1] == Path.DirectorySeparatorChar)
            {
                fromBaseLen--;
                fromDir = realFrom.Substring(0, fromBaseLen);
            }
            if (realTo[realTo.Length - 1] == Path.DirectorySeparatorChar)
            {
                toBaseLen--;
                toDir = realTo.Substring(0, toBaseLen);
            }

            // The builder holds the destination root plus a separator; each item appends partName,
            // reads the path, then cuts back to toDirectoryFullLength for the next item.
            StringBuilder  toPathBuilder = new StringBuilder(toDir, 1024);
            toPathBuilder.Append('\\');
            int toDirectoryFullLength = toPathBuilder.Length;

            int copySettingCount = Settings[target].CopySettings.Count;

            // ignoreDiffMax is the largest whole-second difference still treated as equal:
            // ThresholdNewerMax with IgnoreLess2Sec, otherwise 0, where any difference counts.
            long ignoreDiffMax;
            if (IgnoreLess2Sec)
            {
                ignoreDiffMax = ThresholdNewerMax;
            }
            else
            {
                ignoreDiffMax = 0;
            }


            foreach (KeyValuePair<string, FileItem> p in fromInfo)
            {
                if (Aborted)
                {
                    return;
                }
                if (Worker.CancellationPending)
                {
                    return;
                }
                // Entries already listed as children of a conflicting folder by SetFromConfrict
                // are skipped.
                if (p.Value.isChecked)
                {
                    continue;
                }
                string partName = p.Key;
                isFile = p.Value.isFile;
                FileItem fileTo;
                // The lookup uses the dictionary's case-insensitive comparer, so a destination
                // name differing only in case is taken as the same entry.
                bool hit = toInfo.TryGetValue(p.Key, out fileTo);

                // copyDirection stays -1 unless a copy setting applies. A setting starting with
                // the separator is compared with the start of partName, and it matches when the
                // path equals it or continues with a separator. A rooted setting that passes the
                // prefix test ends the scan, matched or not. Any other setting matches a folder by
                // its own name, or any entry under a folder of that name, and later matches
                // overwrite earlier ones. CopyPath must not be empty.
                int copyDirection = -1;
                for (int i = 0; i < copySettingCount; i++)
                {
                    string targetString = Settings[target].CopySettings[i].CopyPath;
                    // For CopyPath log this is \log\, found in \app\log\a.txt but not in \app\log
                    // itself, which only the folder-name test catches.
                    string targetStringAsDirectory = Path.DirectorySeparatorChar + targetString + Path.DirectorySeparatorChar;

                    if (targetString[0] == Path.DirectorySeparatorChar)
                    {
                        //指定がフルパス
                        if (partName.Length < targetString.Length)
                        {
                            continue;
                        }
                        if (!partName.Substring(0, targetString.Length).Equals(targetString, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        //フルパスで指定されたファイルの比較優先度が一番上なので、これ以上のチェックはしないで終了する
                        if (targetString.Length == partName.Length)
                        {
                            copyDirection = Settings[target].CopySettings[i].CopyDirection;
                            break;
                        }
                        // Example: setting \doc passes the prefix test for \docs\x, but the next
                        // character is s, not a separator, so no direction is taken and the scan
                        // still stops.
                        if (partName[targetString.Length] == Path.DirectorySeparatorChar)
                        {
                            copyDirection = Settings[target].CopySettings[i].CopyDirection;
                        }
                        break;
                    }
                    if (!isFile)
                    {
                        if (p.Value.fileName.Equals(targetString, StringComparison.OrdinalIgnoreCase))
                        {
                            copyDirection = Settings[target].CopySettings[i].CopyDirection;
                        }
                        else if (partName.IndexOf(targetStringAsDirectory, StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            copyDirection = Settings[target].CopySettings[i].CopyDirection;
                        }
                    }
                    else
                    {
                        if (partName.IndexOf(targetStringAsDirectory, StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            copyDirection = Settings[target].CopySettings[i].CopyDirection;
                        }
                    }
                }//end for

                int direction = -1;
                p.Value.isChecked = true;

                SyncTargetItem item;
                if (hit)
                {
                    fileTo.isChecked = true;
                    toIsFile = fileTo.isFile;

                    // Two folders produce no item; their contents are compared as separate keys.
                    if (!isFile)
                    {
                        if (!toIsFile)
                        {
                            //双方フォルダは共に存在する
                            continue;
                        }
                    }
                    // A file facing a folder, either way round, is a Confrict; the conflict
                    // helpers in the switch below list its children.
                    if (isFile != toIsFile)
                    {
                        direction = CommonValues.Confrict;
                    }
                    else
                    {
                        ulong accessFrom = p.Value.LastWrite;
                        ulong accessTo = fileTo.LastWrite;
                        // Write times are FILETIME counts of 100 ns, so dividing by 10,000,000
                        // gives whole seconds and differences under a second vanish: 1000.4 s and
                        // 1000.9 s both become 1000.
                        accessFrom /= (10000000);
                        accessTo /= (10000000);
                        //時間の比較、同一は無視。ポインタが新しくない場合も無視。
                        if (accessFrom != accessTo)
                        {
                            //同一時間でない場合
                            if (accessFrom > accessTo)
                            {
                                //不正な時間であるその差が?時間を超えている場合
                                if ((long)(accessFrom - accessTo) > ignoreDiffMax)
                                {
                                    direction = CommonValues.ToDestination;
                                }
                            }
                            else
                            {
                                //不正な時間であるその差が?時間を超えている場合
                                if ((long)(accessTo - accessFrom) > ignoreDiffMax)
                                {
                                    direction = CommonValues.ToSource;
                                }
                            }
                        }

                        //サイズ比較
                        if (direction == -1)
                        {
                            //同じ日時であってもサイズで違うファイルと判断して同期
                            if (p.Value.FileSize != fileTo.FileSize)
                            {
                                // Times are equal within the threshold but sizes differ, so the
                                // source copy wins.
                                direction = CommonValues.ToDestination;
                            }
                            else
                            {
                                // Same time and size: no item is made, and the destination entry
                                // stays marked so CompareToFrom skips it.
                                continue;
                            }
                        }

                    }
                    // A matching copy setting overrides the time and size result, though never a
                    // Confrict: COPY_PRIORITY_FROM sends to the destination, and any other value
                    // to the source.
                    if (copyDirection != -1
                        && direction != CommonValues.Confrict)
                    {
                        if (copyDirection == COPY_PRIORITY_FROM)
                        {
                            direction = CommonValues.ToDestination;
                        }
                        else
                        {
                            direction = CommonValues.ToSource;
                        }
                    }
                    item = new SyncTargetItem();
                    string toPath = fileTo.fullName;
                    item.FileTo = toPath;
                    item.AttributeTo = fileTo.isFile;
                    item.InfoTo = fileTo;
                    item.Direction = direction;
                    item.OriginalDirection = direction;


                    // The paired destination entry is removed from toInfo, which CompareToFrom
                    // iterates next; toInfo is not being enumerated at this point.
                    toInfo.Remove(fileTo.partName);
                }
                else
                {
                    // Nothing at the destination: destination priority marks the source entry for
                    // deletion; otherwise a folder is created, or a file copied, at the
                    // destination.
                    item = new SyncTargetItem();
                    item.FileTo = "";
                    // With nothing at the destination, the item is of the source's kind on both
                    // sides.
                    toIsFile = isFile;
                    if (copyDirection == COPY_PRIORITY_TO)
                    {
                        item.Direction = DIRECTION_DELETE;
                        direction = DIRECTION_DELETE;
                    }
                    else if (!p.Value.isFile)
                    {
                        item.Direction = CommonValues.CreateDestination;
                        item.OriginalDirection = CommonValues.CreateDestination;
                        direction = CommonValues.CreateDestination;
                    }
                    else
                    {
                        item.Direction = CommonValues.ToDestination;
                        item.OriginalDirection = CommonValues.ToDestination;
                        direction = CommonValues.ToDestination;
                    }
                }
                string fromPath = p.Value.fullName;
                item.FileFrom = fromPath;
                item.PathFrom = fromPath;
                item.InfoFrom = p.Value;
                toPathBuilder.Append(partName);
                item.PathTo = toPathBuilder.ToString();
                toPathBuilder.Length = toDirectoryFullLength;
                item.AttributeFrom = p.Value.isFile;
                // ParentDirection -1 marks a top-level item; children listed by the conflict
                // helpers carry Confrict instead.
                item.ParentDirection = -1;
                item.FromIsFile = isFile;
                item.ToIsFile = toIsFile;
                targets.Add(item);

                // Creates and copies count together per side. For a Confrict, a source file lists
                // the destination folder's contents with SetToConfrict, and a source folder lists
                // its own contents with SetFromConfrict.
                switch (direction)
                {
                    case CommonValues.ToDestination:
                        ToDestItems++;
                        break;

                    case CommonValues.CreateDestination:
                        ToDestItems++;
                        break;

                    case CommonValues.ToSource:
                        ToSrcItems++;
                        break;

                    case CommonValues.CreateSource:
                        ToSrcItems++;
                        break;

                    case CommonValues.Confrict:
                        ConfrictItems++;
                        if (isFile)
                        {
                            SetToConfrict(fileTo.fullName, fromDir);
                        }
                        else
                        {
                            SetFromConfrict(p.Value.fullName, toDir);
                        }
                        break;

                    case DIRECTION_DELETE:
                        DeleteItems++;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 同期先のみにあるファイルの意図を判別し、作業リストに格納する
        /// </summary>
        /// <param name="target"></param>
        void CompareToFrom(int target)
        {
            // Only the source root is needed: destination paths come from each FileItem, and the
            // source path is built from that root, a separator and partName.
            var realFrom = Util.GetRealPath(Settings[target].RealSyncFrom);

            int fromBaseLen = realFrom.Length;

            bool toIsFile = true;

            string fromDir = realFrom;

            //最後の\を排除
            if (realFrom[realFrom.Length - 1] == Path.DirectorySeparatorChar)
            {
                fromBaseLen--;
                fromDir = realFrom.Substring(0, fromBaseLen);
            }


            StringBuilder  fromPathBuilder = new StringBuilder(fromDir, 1024);
            fromPathBuilder.Append('\\');
            int fromDirectoryFullLength = fromPathBuilder.Length;

            int copySettingCount = Settings[target].CopySettings.Count;
            foreach (KeyValuePair<string, FileItem> p in toInfo)
            {
                if (Aborted)
                {
                    return;
                }
                if (Worker.CancellationPending)
                {
                    return;
                }
                FileItem toItem = p.Value;

                // Unmarked entries are those with no source counterpart: CompareFromTo removed or
                // marked the paired entries, and the conflict helpers marked the children they
                // listed.
                if (toItem.isChecked)
                {
                    //同期元ですでに比較済みのファイル
                    continue;
                }
                string partName = toItem.partName;
                toIsFile = toItem.isFile;
                int direction = -1;

                // The copy-setting scan follows CompareFromTo's rules, but direction here holds
                // the setting's CopyDirection, or -1 when none applies, not a sync direction.
                for (int i = 0; i < copySettingCount; i++)
                {
                    var targetString = Settings[target].CopySettings[i].CopyPath;
                    var targetStringAsDirectory = Path.DirectorySeparatorChar + targetString + Path.DirectorySeparatorChar;

                    if (targetString[0] == Path.DirectorySeparatorChar)
                    {
                        //指定がフルパス
                        if (partName.Length < targetString.Length)
                        {
                            continue;
                        }
                        string pattern = partName.Substring(0, targetString.Length);
                        if (!pattern.Equals(targetString, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        //フルパスで指定されたファイルの比較優先度が一番上なので、これ以上のチェックはしないで終了する
                        if (targetString.Length == partName.Length)
                        {
                            direction = Settings[target].CopySettings[i].CopyDirection;
                            break;
                        }
                        if (partName[targetString.Length] == Path.DirectorySeparatorChar)
                        {
                            direction = Settings[target].CopySettings[i].CopyDirection;
                        }
                        break;
                    }

                    if (!toIsFile)
                    {
                        if (toItem.fileName.Equals(targetString, StringComparison.OrdinalIgnoreCase))
                        {
                            // lastIndex is the character just before the name at the end of
                            // partName: for \a\log and log it is 6 - 3 - 1 = 2, which holds the
                            // separator.
                            int lastIndex = partName.Length - targetString.Length - 1;
                            //正規化された文字列なので最後のセパレータは無視する
                            if (partName[lastIndex] == Path.DirectorySeparatorChar)
                            {
                                direction = Settings[target].CopySettings[i].CopyDirection;
                            }
                        }
                        else if (partName.IndexOf(targetStringAsDirectory, StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            direction = Settings[target].CopySettings[i].CopyDirection;
                        }
                    }
                    else
                    {
                        if (partName.IndexOf(targetStringAsDirectory, StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            direction = Settings[target].CopySettings[i].CopyDirection;
                        }
                    }
                }

                SyncTargetItem item;
                item = new SyncTargetItem();
                item.FileFrom = "";
                // Source priority deletes a destination-only entry; destination priority or no
                // setting copies a file, or creates a folder, at the source.
                if (direction == COPY_PRIORITY_FROM)
                {
                    item.Direction = DIRECTION_DELETE;
                    DeleteItems++;
                }
                else if (!p.Value.isFile)
                {
                    item.Direction = CommonValues.CreateSource;
                    item.OriginalDirection = CommonValues.CreateSource;
                    ToSrcItems++;
                }
                else
                {
                    item.Direction = CommonValues.ToSource;
                    item.OriginalDirection = CommonValues.ToSource;
                    ToSrcItems++;
                }

                p.Value.isChecked = true;
                string toPath = toItem.fullName;
                item.FileTo = toPath;
                item.PathTo = toPath;
                item.InfoTo = toItem;
                fromPathBuilder.Append(partName);
                item.PathFrom = fromPathBuilder.ToString();
                fromPathBuilder.Length = fromDirectoryFullLength;
                item.AttributeTo = toItem.isFile;
                item.ParentDirection = -1;
                // With nothing at the source, both sides take the destination entry's kind.
                item.FromIsFile = toIsFile;
                item.ToIsFile = toIsFile;

                targets.Add(item);
            }
        }
    }//class
}//namespace
