/*
 * Plain data record for one file or folder entry, with public fields and no behaviour beyond its
 * two constructors.
 */
using System;

namespace MulSync
{
    public class FileItem
    {
        public string fullName;			//!< ファイル名(フルパス) 
        public string partName;		    //!< 相対パス
        public string fileName;
        public UInt64 LastWrite;		//!< タイムスタンプ
        public Int64 LastWriteSigned;   //!< タイムスタンプ
        public uint attribute;			//!< 属性
        public bool isFile;				//!< ファイルかどうか(false ならフォルダ)
        public UInt64 FileSize;			//!< ファイルサイズ
        public bool isChecked;

        #region ctor
        /// <summary>
        /// Leaves every string empty rather than null and every number 0, and marks the entry as a
        /// folder because isFile starts false.
        /// </summary>
        public FileItem()
        {
            this.fullName = string.Empty;
            this.partName = string.Empty;
            this.fileName = string.Empty;
            this.LastWrite = 0;
            this.LastWriteSigned = 0;
            this.attribute = 0;
            this.isFile = false;
            this.FileSize = 0;
            this.isChecked = false;
        }
        /// <summary>
        /// Copies each argument unchanged, without null or range checks; isChecked starts false
        /// whichever constructor is used.
        /// </summary>
        public FileItem(string fullName,
                        string partName,
                        string fileName,
                        UInt64 LastWrite,
                        Int64 LastWriteSigned,
                        uint attribute,
                        bool isFile,
                        UInt64 FileSize)
        {
            this.fullName = fullName;
            this.partName = partName;
            this.fileName = fileName;
            this.LastWrite = LastWrite;
            this.LastWriteSigned = LastWriteSigned;
            this.attribute = attribute;
            this.isFile = isFile;
            this.FileSize = FileSize;
            isChecked = false;
        }
        #endregion
    }
}
