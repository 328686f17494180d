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

        SortedDictionary<string, FileItem> fromInfo;
        SortedDictionary<string, FileItem> toInfo;
        SyncSetting activeSetting;
        bool listResult1;
        bool listResult2;

        string fromDirectory1;
        string fromDirectory2;
        public int ToSrcItems { get; set; }
        public int ToDestItems { get; set; }
        public int ConfrictItems { get; set; }
        public int DeleteItems { get; set; }
        public int NoActionItems { get; set; }
        internal List<SyncSetting> Settings { get; set; }
        internal List<SyncTargetItem> targets { get; set; }
        public bool CheckResult { get; set; }
        public bool Aborted { get; set; }
        public int Progress { get; set; }
        public BackgroundWorker Worker { get; set; }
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
            targetDir.Append(Path.DirectorySeparatorChar);
            int builderLength = targetDir.Length;
            IntPtr search;

            Win32.WIN32_FIND_DATA newInfo;
            search = Win32.FindFirstFileEx(targetDir.Append("*").ToString(), _findexInfoLevels, out newInfo, 0, (IntPtr)0, 0);
            targetDir.Length--;
            if (search.ToInt64() == -1)
            {
                return false;
            }
            CreateFileItem(infoList, targetDir, baseLen, builderLength, ref newInfo);
            bool goNext = true;
            Win32.WIN32_FIND_DATA next;
            while (goNext)
            {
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

            if (newInfo.cFileName == "." || newInfo.cFileName == "..")
            {
                return true;
            }

            targetDir.Append(newInfo.cFileName);
            path = targetDir.ToString();
            partName = targetDir.ToString(baseLen, path.Length - baseLen);

            ulong fileSize;

            if ((newInfo.dwFileAttributes & Win32.FILE_ATTRIBUTE_DIRECTORY) == Win32.FILE_ATTRIBUTE_DIRECTORY)
            {
                //ディレクトリ情報を取得（再帰の必要あり）
                //フィルタに登録されているかチェック
                if (!IsFilterdDirectory(path, newInfo.cFileName, partName))
                {
                    //同期サブフォルダOff指定がない場合はサブフォルダを同期
                    if (!activeSetting.NoSyncSubFolder)
                    {
                        fileSize = newInfo.nFileSizeHigh;
                        fileSize = (fileSize << 32) + newInfo.nFileSizeLow;
                        ulong lowPart= (uint)newInfo.ftLastWriteTime.dwLowDateTime;
                        ulong highPart = (uint)newInfo.ftLastWriteTime.dwHighDateTime;
                        ulong lastWirteInt = (highPart << 32) + lowPart;
                        FileItem item = new FileItem(path, partName, newInfo.cFileName, lastWirteInt, (long)lastWirteInt, newInfo.dwFileAttributes, false, fileSize);
                        infoList.Add(item.partName, item);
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
            if (string.IsNullOrEmpty(fromDirectory1))
            {
                listResult1 = false;
                return;
            }

            int baseLen1 = fromDirectory1.Length;
            if (fromDirectory1[baseLen1 - 1] == Path.DirectorySeparatorChar)
            {
                baseLen1--;
                fromDirectory1 = fromDirectory1.Substring(0, baseLen1);
            }
            StringBuilder dir1 = new StringBuilder(fromDirectory1, 1024);
            if (!Directory.Exists(fromDirectory1))
            {
                listResult1 = false;
                return;
            }
            listResult1 = GetFiles(fromInfo, dir1, baseLen1);
        }

        /// <summary>
        /// 同期先ディレクトリ情報を取得
        /// </summary>
        public void GetToFiles()
        {
            if (string.IsNullOrEmpty(fromDirectory2))
            {
                listResult2 = false;
                return;
            }
            int baseLen2 = fromDirectory2.Length;
            //最後の\を排除
            if (fromDirectory2[baseLen2 - 1] == Path.DirectorySeparatorChar)
            {
                baseLen2--;
                fromDirectory2 = fromDirectory2.Substring(0, baseLen2);
            }

            StringBuilder dir2 = new StringBuilder(fromDirectory2, 1024);

            if (!Directory.Exists(fromDirectory2))
            {
                listResult2 = false;
                return;
            }
            //再帰の起動
            listResult2 = GetFiles(toInfo, dir2, baseLen2);
        }

        public void OnDoWork(object sender, DoWorkEventArgs e)
        {
            GetTarget();
        }

        /// <summary>
        /// 同期元から同期先のファイル情報を調べる
        /// </summary>
        public void GetTarget()
        {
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

                if (Settings[cnt].Execute)
                {
                    //現在の設定
                    this.activeSetting = Settings[cnt];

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

                    fromInfo = new SortedDictionary<string, FileItem>(StringComparer.OrdinalIgnoreCase);

                    toInfo = new SortedDictionary<string, FileItem>(StringComparer.OrdinalIgnoreCase);

                    fromDirectory1 = Util.GetRealPath(Settings[cnt].SyncFrom);
                    Settings[cnt].RealSyncFrom = fromDirectory1;
                    fromDirectory2 = Util.GetRealPath(Settings[cnt].SyncTo);
                    Settings[cnt].RealSyncTo = fromDirectory2;

                 
                    ThreadStart thsTop1 = new ThreadStart(GetFromFiles);
                    ThreadStart thsTop2 = new ThreadStart(GetToFiles);

                    Thread th1 = new Thread(thsTop1);
                    Thread th2 = new Thread(thsTop2);

                    th1.Start();
                    th2.Start();

                    bool signal1 = true;
                    bool signal2 = true;
                    try
                    {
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
                            if (signal1 && !th1.IsAlive)
                            {
                                signal1 = false;
                            }
                            if (signal2 && !th2.IsAlive)
                            {
                                signal2 = false;
                            }
                            if (!signal1 && !signal2)
                            {
                                break;
                            }
                            Thread.Sleep(50);
                        }
                    }
                    catch (ThreadInterruptedException) { }
                    catch (ThreadStateException) { }
                    //ファイルの取得に失敗した
                    if (!listResult1)
                    {
                        return;
                    }
                    if (!listResult2)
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
            SyncTargetItem sti;
            string partName;

            //ディレクトリ（子ファイルがある場合は無条件に同期元からの上書き）
            bool IsFile = true;

            bool matchFlag = false;
            // With the separator, a sibling such as "sub.txt" is not taken as a child of "sub".
            parentDir += Path.DirectorySeparatorChar;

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
                        return false;
                    }
                    continue;
                }
                IsFile = fi.isFile;
                sti = new SyncTargetItem();
                sti.FileTo = "";
                if (IsFile)
                {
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
                sti.PathTo = toDir;
                sti.PathTo += partName;
                sti.AttributeFrom = IsFile;
                sti.FromIsFile = IsFile;
                sti.ToIsFile = IsFile;
                sti.ParentDirection = CommonValues.Confrict;
                sti.Direction = CommonValues.NoAction;
                NoActionItems++;
                targets.Add(sti);
            }

            return true;
        }

        void SetToConfrict(string parentDir, string fromDir)
        {
            SyncTargetItem sti;
            string partName;

            //ディレクトリ（子ファイルがある場合は無条件に同期元からの上書き）
            bool IsFile = true;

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
                    if (matchFlg)
                    {
                        break;
                    }
                    continue;
                }
                partName = fi.partName;
                IsFile = fi.isFile;
                sti = new SyncTargetItem
                {
                    FileFrom = ""
                };
                if (IsFile)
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
                sti.AttributeTo = IsFile;
                sti.FromIsFile = IsFile;
                sti.ToIsFile = IsFile;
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
            var tempFrom1 = Util.GetRealPath(Settings[target].RealSyncFrom);
            var tempFrom2 = Util.GetRealPath(Settings[target].RealSyncTo);

            int baseLen1 = tempFrom1.Length;
            int baseLen2 = tempFrom2.Length;

            bool isFile = true;
            bool toIsFile = true;


            string from1 = tempFrom1;
            string from2 = tempFrom2;

            //最後の\を排除
            if (tempFrom1[tempFrom1.Length - 1] == Path.DirectorySeparatorChar)
            {
                baseLen1--;
                from1 = tempFrom1.Substring(0, baseLen1);
            }
            if (tempFrom2[tempFrom2.Length - 1] == Path.DirectorySeparatorChar)
            {
                baseLen2--;
                from2 = tempFrom2.Substring(0, baseLen2);
            }

            StringBuilder  to2 = new StringBuilder(from2, 1024);
            to2.Append('\\');
            int toDirectoryFullLength = to2.Length;

            int copySettingCount = Settings[target].CopySettings.Count;

            long IgnoreDiffMax;
            if (IgnoreLess2Sec)
            {
                IgnoreDiffMax = ThresholdNewerMax;
            }
            else
            {
                IgnoreDiffMax = 0;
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
                if (p.Value.isChecked)
                {
                    continue;
                }
                string partName = p.Key;
                isFile = p.Value.isFile;
                FileItem fileFrom;
                bool hit = toInfo.TryGetValue(p.Key, out fileFrom);

                int copyDirection = -1;
                for (int i = 0; i < copySettingCount; i++)
                {
                    string targetString = Settings[target].CopySettings[i].CopyPath;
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
                    fileFrom.isChecked = true;
                    toIsFile = fileFrom.isFile;

                    if (!isFile)
                    {
                        if (!toIsFile)
                        {
                            //双方フォルダは共に存在する
                            continue;
                        }
                    }
                    if (isFile != toIsFile)
                    {
                        direction = CommonValues.Confrict;
                    }
                    else
                    {
                        ulong accessFrom = p.Value.LastWrite;
                        ulong accessTo = fileFrom.LastWrite;
                        accessFrom /= (10000000);
                        accessTo /= (10000000);
                        //時間の比較、同一は無視。ポインタが新しくない場合も無視。
                        if (accessFrom != accessTo)
                        {
                            //同一時間でない場合
                            if (accessFrom > accessTo)
                            {
                                //不正な時間であるその差が?時間を超えている場合
                                if ((long)(accessFrom - accessTo) > IgnoreDiffMax)
                                {
                                    direction = CommonValues.ToDestination;
                                }
                            }
                            else
                            {
                                //不正な時間であるその差が?時間を超えている場合
                                if ((long)(accessTo - accessFrom) > IgnoreDiffMax)
                                {
                                    direction = CommonValues.ToSource;
                                }
                            }
                        }

                        //サイズ比較
                        if (direction == -1)
                        {
                            //同じ日時であってもサイズで違うファイルと判断して同期
                            if (p.Value.FileSize != fileFrom.FileSize)
                            {
                                direction = CommonValues.ToDestination;
                            }
                            else
                            {
                                continue;
                            }
                        }

                    }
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
                    string toPath = fileFrom.fullName;
                    item.FileTo = toPath;
                    item.AttributeTo = fileFrom.isFile;
                    item.InfoTo = fileFrom;
                    item.Direction = direction;
                    item.OriginalDirection = direction;


                    toInfo.Remove(fileFrom.partName);
                }
                else
                {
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
                to2.Append(partName);
                item.PathTo = to2.ToString();
                to2.Length = toDirectoryFullLength;
                item.AttributeFrom = p.Value.isFile;
                item.ParentDirection = -1;
                item.FromIsFile = isFile;
                item.ToIsFile = toIsFile;
                targets.Add(item);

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
                            SetToConfrict(fileFrom.fullName, from1);
                        }
                        else
                        {
                            SetFromConfrict(p.Value.fullName, from2);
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
            var tempFrom1 = Util.GetRealPath(Settings[target].RealSyncFrom);
            var tempFrom2 = Util.GetRealPath(Settings[target].RealSyncTo);

            int baseLen1 = tempFrom1.Length;
            int baseLen2 = tempFrom2.Length;

            bool toIsFile = true;

            string from1 = tempFrom1;
            string from2 = tempFrom2;

            //最後の\を排除
            if (tempFrom1[tempFrom1.Length - 1] == Path.DirectorySeparatorChar)
            {
                baseLen1--;
                from1 = tempFrom1.Substring(0, baseLen1);
            }

            if (tempFrom2[tempFrom2.Length - 1] == Path.DirectorySeparatorChar)
            {
                baseLen2--;
                from2 = tempFrom2.Substring(0, baseLen2);
            }


            StringBuilder  to1 = new StringBuilder(from1, 1024);
            to1.Append('\\');
            int toDirectoryFullLength = to1.Length;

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
                FileItem fromItem = p.Value;

                if (fromItem.isChecked)
                {
                    //同期元ですでに比較済みのファイル
                    continue;
                }
                string partName = fromItem.partName;
                toIsFile = fromItem.isFile;
                int direction = -1;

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
                        if (fromItem.fileName.Equals(targetString, StringComparison.OrdinalIgnoreCase))
                        {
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
                string fromPath = fromItem.fullName;
                item.FileTo = fromPath;
                item.PathTo = fromPath;
                item.InfoTo = fromItem;
                to1.Append(partName);
                item.PathFrom = to1.ToString();
                to1.Length = toDirectoryFullLength;
                item.AttributeTo = fromItem.isFile;
                item.ParentDirection = -1;
                item.FromIsFile = toIsFile;
                item.ToIsFile = toIsFile;

                targets.Add(item);
            }
        }
    }//class
}//namespace
