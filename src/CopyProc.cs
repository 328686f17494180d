/*
 * Carries out a planned list of sync items on a BackgroundWorker thread. Run first turns items
 * inside a conflicting folder into no-ops. It then walks the list in order and switches on each
 * item's Direction. It can clear the target path and then copy a file or recreate a folder with
 * the other side's attributes, create folders, or delete on either side. Deletion goes through
 * FileDelete and DirectoryDelete, which clear attributes first and then delete directly or send
 * the item to the recycle bin through SHFileOperation. Failures are counted, traced, added to the
 * ErrorForm, and progress is reported to the worker.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

namespace MulSync
{
    class CopyProc
    {
        /// <summary>
        /// Order matters: SolveConfrict expects a folder's contents to come after the folder in the
        /// list.
        /// </summary>
        private List<SyncTargetItem> targets;
        /// <summary>
        /// Holds only the text of the most recent failure.
        /// </summary>
        private string errorMessage;
        private Boolean copyResult;
        /// <summary>
        /// Checked at the top of each pass. Run resets it to false on entry, so setting it only
        /// works once Run has started.
        /// </summary>
        private Boolean aborted;
        private int progress;
        private ErrorForm errorReportForm;
        private int copiedCount;
        private int copyErrorCount;
        private Boolean stopOnFirstError;
        /// <summary>
        /// Owner window handle passed to SHFileOperation.
        /// </summary>
        private IntPtr progressWindow;
        private bool useTrash;
        /// <summary>
        /// Must be set before Run meets an error, because the catch block calls it.
        /// </summary>
        public TraceSource Trace { get; set; }

        /// <summary>
        /// Must be set before Run. Run reads CancellationPending and calls ReportProgress, so the
        /// worker must have progress reporting and cancellation support enabled.
        /// </summary>
        private BackgroundWorker worker;

        internal List<SyncTargetItem> Targets
        {
            set { targets = value; }
            get
            {
                return targets;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
        }
        public Boolean CopyResult
        {
            set { copyResult = value; }
            get
            {
                return copyResult;
            }
        }
        public Boolean Aborted
        {
            set { aborted = value; }
            get
            {
                return aborted;
            }
        }

        public int Progress
        {
            set { progress = value; }
            get
            {
                return progress;
            }
        }

        /// <summary>
        /// Write-only. It must be set before Run meets an error, because the catch block adds items
        /// to it.
        /// </summary>
        public ErrorForm ErrorReportForm
        {
            set
            {
                errorReportForm = value;
            }
        }

        public int CopiedCount
        {
            set { copiedCount = value; }
            get
            {
                return copiedCount;
            }
        }

        public int CopyErrorCount
        {
            set
            {
                copyErrorCount = value;
            }
            get
            {
                return copyErrorCount;
            }
        }

        public Boolean StopOnFirstError
        {
            set
            {
                stopOnFirstError = value;
            }
            get
            {
                return stopOnFirstError;
            }
        }

        public bool UseTrash
        {
            set { useTrash = value;}
            get { return useTrash; }
        }

        public IntPtr ProgressWindowHandle
        {
            set { progressWindow = value; }
            get { return progressWindow; }
        }

        public BackgroundWorker Worker
        {
            get
            {
                return worker;
            }
            set
            {
                worker = value;
            }
        }

        /// <summary>
        /// For each Confrict item whose source side is a folder (AttributeFrom false), every later
        /// item whose PathFrom begins with that folder's path and a separator becomes NoAction. The
        /// same is then done for the destination side using PathTo. The Confrict item itself is
        /// left unchanged.
        /// Items already marked NoAction stay so, and items with a null path are skipped.
        /// </summary>
        private void SolveConfrict()
        {
            // ターゲットのリストをチェック
            for (int i = 0; i < targets.Count; i++)
            {
                // コンフリクトのターゲットだったら
                if (targets[i].Direction == CommonValues.Confrict)
                {
                    // 上書きしたいのがディレクトリの場合
                    if (targets[i].AttributeFrom == false)
                    {
                        // ディレクトリに含まれるファイルとサブディレクトリを解消
                        // この for ブロックで i+1 からチェックしているので、i は必ず
                        // start matches であり、 i+1 から PathFrom でマッチしなくな
                        // るまでの間がディレクトリに含まれるファイルとサブディレク
                        // トリ。
                        for (int j = i + 1; j < targets.Count; j++)
                        {
                            // A plain string prefix test, so it relies only on the path text and
                            // not on what exists on disk. The separator keeps a sibling such as
                            // "sub.txt" out of folder "sub".
                            if (targets[j].PathFrom != null
                                    && targets[j].PathFrom.StartsWith(targets[i].PathFrom + Path.DirectorySeparatorChar) == true)
                            {
                                targets[j].Direction = CommonValues.NoAction;
                            }
                        }
                    }

                    // 上書きしたいのがディレクトリの場合
                    if (targets[i].AttributeTo == false)
                    {
                        // ディレクトリに含まれるファイルとサブディレクトリを解消
                        // 上のブロックと同じ。
                        for (int j = i + 1; j < targets.Count; j++)
                        {
                            if (targets[j].PathTo != null
                                    && targets[j].PathTo.StartsWith(targets[i].PathTo + Path.DirectorySeparatorChar) == true)
                            {
                                targets[j].Direction = CommonValues.NoAction;
                            }
                        }
                    }
                }
            }
        }

        // Copy files 'mirroring'.
        public void Run(object sender, DoWorkEventArgs e)
        {
            // 全体の処理状況
            aborted = false;
            // Reset on every run so that the counters, message and result reflect this call only.
            errorMessage = "";
            copyResult = true;
            progress = 0;

            // targets の要素数
            int total = targets.Count;

            // コピー回数
            copiedCount = 0;
            // コピー失敗回数 
            copyErrorCount = 0;

            DirectoryInfo dirInfo;

            // コンフリクトを解消
            SolveConfrict();

            // ターゲットのリスト要素分
            for (int i = 0; i < total; i++)
            {
                // 中止したら
                if (aborted == true)
                {
                    // Breaking on abort skips the final 100% report below, because aborted is
                    // still true there.
                    break;
                }

                // キャンセルされているかどうか調べる
                if (worker.CancellationPending)
                {
                    // Returning on cancellation also skips the final 100% report.
                    return;
                }

                try
                {
                    // Confrict and NoAction items match no case. They fall through and are still
                    // counted in copiedCount.
                    switch (targets[i].Direction)
                    {
                        // Copies from destination back to source. Whatever is at PathFrom is
                        // removed first, using FromIsFile to choose file or folder deletion, so a
                        // file can replace a folder and the other way round.
                        case CommonValues.ToSource:
                            // from がディレクトリだったら
                            if (targets[i].FromIsFile == false)
                            {
                                if (Directory.Exists(targets[i].PathFrom) == true)
                                {
                                    DirectoryDelete(targets[i].PathFrom);
                                }
                            }
                            else
                            {
                                if (File.Exists(targets[i].PathFrom) == true)
                                {
                                    // 削除
                                    FileDelete(targets[i].PathFrom);
                                }
                            }

                            // to がファイルだったら
                            if (targets[i].ToIsFile == true)
                            {
                                // Overwrite is allowed, so a file still at PathFrom does not stop
                                // the copy.
                                File.Copy(targets[i].PathTo, targets[i].PathFrom, true);
                            }
                            else
                            {
                                // A folder is recreated, not copied with its contents. Its files
                                // come from their own items later in the list.
                                dirInfo = new DirectoryInfo(targets[i].PathFrom);
                                dirInfo.Create();
                                // The attribute bits come from the side being copied from, InfoTo
                                // here.
                                SetDirectoryAttribute(dirInfo, targets[i].InfoTo.attribute);
                            }

                            break;
                        // Mirror of ToSource: clears PathTo, then copies the file from PathFrom or
                        // recreates the folder with InfoFrom's attributes.
                        case CommonValues.ToDestination:
                            // to がディレクトリだったら
                            if (targets[i].ToIsFile == false)
                            {
                                if (Directory.Exists(targets[i].PathTo) == true)
                                {
                                    DirectoryDelete(targets[i].PathTo);
                                }
                            }
                            else
                            {
                                if (File.Exists(targets[i].PathTo) == true)
                                {
                                    // 削除
                                    FileDelete(targets[i].PathTo);
                                }
                            }

                            // from がファイルだったら
                            if (targets[i].FromIsFile == true)
                            {
                                File.Copy(targets[i].PathFrom, targets[i].PathTo, true);
                            }
                            else
                            {
                                dirInfo = new DirectoryInfo(targets[i].PathTo);
                                dirInfo.Create();
                                SetDirectoryAttribute(dirInfo, targets[i].InfoFrom.attribute);
                            }

                            break;

                        // Create does nothing if the folder already exists, but the attributes are
                        // set again either way.
                        case CommonValues.CreateSource:
                            dirInfo = new DirectoryInfo(targets[i].PathFrom);
                            dirInfo.Create();
                            SetDirectoryAttribute(dirInfo, targets[i].InfoTo.attribute);
                            break;

                        case CommonValues.CreateDestination:
                            dirInfo = new DirectoryInfo(targets[i].PathTo);
                            dirInfo.Create();
                            SetDirectoryAttribute(dirInfo, targets[i].InfoFrom.attribute);
                            break;

                        // Each side is deleted only when its file name is non-empty. FromIsFile
                        // and ToIsFile choose file or folder deletion, and a path that no longer
                        // exists is skipped without error.
                        case CommonValues.Delete:
                            // どっちか削除
                            if (!string.IsNullOrEmpty(targets[i].FileFrom))
                            {
                                if (targets[i].FromIsFile == true)
                                {
                                    // 削除
                                    if (File.Exists(targets[i].PathFrom) == true)
                                    {
                                        FileDelete(targets[i].PathFrom);
                                    }
                                }
                                else
                                {
                                    if (Directory.Exists(targets[i].PathFrom) == true)
                                    {
                                        DirectoryDelete(targets[i].PathFrom);
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(targets[i].FileTo))
                            {
                                if (targets[i].ToIsFile == true)
                                {
                                    // 削除
                                    if (File.Exists(targets[i].PathTo) == true)
                                    {
                                        FileDelete(targets[i].PathTo);
                                    }
                                }
                                else
                                {
                                    if (Directory.Exists(targets[i].PathTo) == true)
                                    {
                                        DirectoryDelete(targets[i].PathTo);
                                    }
                                }
                            }

                            break;
                    }
                    // ここまでコピー操作に失敗せずに来れば
                    copiedCount++;
                }
                catch (Exception ex)
                {
                    // Any exception from this item ends up here, including those from deletion,
                    // copying or setting attributes. The loop goes on to the next item unless
                    // stopOnFirstError is set.
                    copyErrorCount++;
                    errorMessage = "";
                    if (targets[i].FileFrom != null)
                    {
                        errorMessage = "同期元：" + targets[i].FileFrom;
                    }
                    if (targets[i].FileTo != null)
                    {
                        errorMessage += "\n同期先：" + targets[i].FileTo;
                    }
                    errorMessage += "\n原因：" + ex.Message;
                    Trace.TraceEvent(TraceEventType.Verbose, 5, "File copy error : " + errorMessage);
                    // The failing item is also listed on the error form together with its
                    // direction code.
                    errorReportForm.AddItem(targets[i].FileFrom, targets[i].Direction, targets[i].FileTo);

                    // One failure is enough to keep the final 100% report from being sent.
                    copyResult = false;
                    if (stopOnFirstError)
                    {
                        break;
                    }
                }

                // プログレスバーを更新
                progress = i * 100 / total;
                // Progress is computed from i before it advances: with 4 items the reports are 0,
                // 25, 50 and 75, and 100 comes after the loop. With an empty list the loop body
                // never runs, so there is no division by zero.
                worker.ReportProgress(progress);
            }

            // 100% is reported only when every item succeeded and the run was not aborted.
            // Otherwise the bar stays at its last value.
            if (copyResult && !aborted)
            {
                // 終わったら 100%。
                progress = 100;
                worker.ReportProgress(progress);
            }
        }

        /// <summary>
        /// Sends one path to the recycle bin through the shell delete operation. A non-zero result
        /// is thrown as a Win32Exception, so that Run counts and lists the item as a failure.
        /// </summary>
        private void TrashItem(string itemName)
        {
            Win32.SHFILEOPSTRUCT sh;

            // Any shell UI that is shown is owned by this window.
            sh.hwnd = progressWindow;
            sh.wFunc = /* FO_DELETE */ 3;
            // 終端文字が追加されているので両端を \0 で囲うと勝手に\0\0になる
            sh.pFrom = itemName + "\0\0";
            // A delete operation has no destination.
            sh.pTo = null;
            // ゴミ箱に送る | 条件毎に進捗ダイアログを表示しない | 条件毎に確認ダイアログを表示しない | エラーダイアログを表示しない
            sh.fFlags = /* FOF_NOCONFIRMATION | FOF_SILENT | FOF_NOERRORUI | FOF_ALLOWUNDO */ 16 | 4 | 1024 | 64;
            sh.fAnyOperationsAborted = true;
            sh.hNameMappings = IntPtr.Zero;
            sh.lpszProgressTitle = "";

            int result = Win32.SHFileOperation(ref sh);
            if (result != 0)
            {
                throw new Win32Exception(result);
            }
        }

        /// <summary>
        /// Empties the folder depth-first through FileDelete and itself, so each file's attributes
        /// are cleared before removal. It then resets the folder's own attributes and deletes or
        /// trashes it. With useTrash, each file goes to the recycle bin on its own before its
        /// folder does.
        /// </summary>
        private void DirectoryDelete(string dirName)
        {
            var dirInfo = new DirectoryInfo(dirName);
            var fileSystemInfos = dirInfo.GetFileSystemInfos();

            foreach (FileSystemInfo fileSystemInfo in fileSystemInfos)
            {
                // A junction or folder link is not entered: the removal of this folder below takes
                // the link and leaves what it points to.
                if (0 != (fileSystemInfo.Attributes & FileAttributes.ReparsePoint)
                        && 0 != (fileSystemInfo.Attributes & FileAttributes.Directory))
                {
                    continue;
                }
                // Recursion is chosen by the Directory attribute bit of each entry.
                if (0 != (fileSystemInfo.Attributes & FileAttributes.Directory))
                {
                    DirectoryDelete(fileSystemInfo.FullName); // 再帰呼出し
                }
                else
                {
                    //ファイルが読み取り専用属性の場合は解除
                    FileDelete(fileSystemInfo.FullName);
                }
            }

            try
            {
                //ディレクトリが読み取り専用属性の場合は解除
                dirInfo.Attributes = FileAttributes.Directory;
            }
            catch (Exception)
            {
            }

            if (useTrash)
            {
                TrashItem(dirInfo.FullName);
            }
            else
            {
                // The recursive flag also removes anything still inside the folder.
                dirInfo.Delete(true);
            }
        }

        /// <summary>
        /// Replaces the file's attributes with Archive alone, dropping ReadOnly, Hidden and System,
        /// and then deletes or trashes it. An error while setting attributes is swallowed. Callers
        /// in Run check that the file exists first.
        /// </summary>
        private void FileDelete(string fileName)
        {
            // 削除するファイルの情報を取得
            FileInfo fileInfo = new FileInfo(fileName);

            // ファイルのアトリビュートをノーマルに設定
            // しないとエラーになる場合がある
            try
            {
                // ノーマルに設定
                fileInfo.Attributes = FileAttributes.Archive;
            }
            catch (Exception)
            {
            }

            // ファイルを削除
            if (useTrash)
            {
                TrashItem(fileInfo.FullName);
            }
            else
            {
                fileInfo.Delete();
            }
        }

        /// <summary>
        /// Turns raw attribute bits into FileAttributes and always keeps Directory. Bits outside
        /// the six tested ones are dropped. Example: 0x21 gives Directory, ReadOnly and Archive.
        /// </summary>
        private void SetDirectoryAttribute( DirectoryInfo info, UInt32 attribute )
        {
            // 必要っぽい
            System.IO.FileAttributes attr = System.IO.FileAttributes.Directory;
        
            //  _A_ARCH        0x20
            //  _A_HIDDEN       2
            //  _A_NORMAL       0
            //  _A_RDONLY       1
            //  _A_SUBDIR       0x10
            //  _A_SYSTEM       4

            if((attribute & 1) == 1 ) attr |= System.IO.FileAttributes.ReadOnly;
            if ((attribute & 2) == 2) attr |= System.IO.FileAttributes.Hidden;
            if ((attribute & 4) == 4) attr |= System.IO.FileAttributes.System;
            if ((attribute & 0x20) == 0x20) attr |= System.IO.FileAttributes.Archive;
            if ((attribute & 0x40) == 0x40) attr |= System.IO.FileAttributes.Encrypted;
            if ((attribute & 0x800) == 0x800) attr |= System.IO.FileAttributes.Compressed;
                
            // A ReadOnly bit set here is cleared again by DirectoryDelete before that folder is
            // removed.
            info.Attributes = attr;
        }
    }
}
