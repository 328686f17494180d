/*
 * One row of a sync plan. It pairs the source and destination names and parent folders, records
 * whether each side is a file, and holds the current, original and parent directions, an execute
 * flag, a flag per side for attribute differences, and each side's FileItem. The properties only
 * get and set their fields, with no checks or coupling. Changing Direction, for example, leaves
 * OriginalDirection and Execute as they were.
 */
namespace MulSync
{
    class SyncTargetItem
    {
        private string fileFrom;            // 比較元ファイル名
        private string fileTo;              // 比較先ファイル名
        private string pathFrom;            // 比較元パス
        private string pathTo;              // 比較先パス
        /// <summary>
        /// Set per side, so a pair where one side is a file and the other a folder can be
        /// represented.
        /// </summary>
        private bool fromIsFile;            // 比較元がファイルか
        private bool toIsFile;              // 比較先がファイルか
        private int direction;              // 方向
        /// <summary>
        /// Kept apart from direction. Code can change Direction and still read the value first
        /// stored here.
        /// </summary>
        private int originalDirection;      // オリジナル方向
        private int parentDirection;        // 親フォルダの方向
        private bool execute;               // 実行可否
        /// <summary>
        /// One flag per side for attribute differences.
        /// </summary>
        private bool attributeFrom;         // 比較元属性差分
        private bool attributeTo;           // 比較先属性差分

        /// <summary>
        /// Holds a reference to the FileItem. Changes made through it affect the same object the
        /// caller passed in.
        /// </summary>
        private FileItem infoFrom;          // オリジナルファイル情報
        private FileItem infoTo;            // 比較先ファイル情報

        public string FileFrom
        {
            get { return this.fileFrom; }
            set { this.fileFrom = value; }
        }

        public string FileTo
        {
            get { return this.fileTo; }
            set { this.fileTo = value; }
        }

        // 比較元の親フォルダパス
        public string PathFrom
        {
            get { return this.pathFrom; }
            set { this.pathFrom = value; }
        }

        // 比較先の親フォルダパス
        public string PathTo
        {
            get { return this.pathTo; }
            set { this.pathTo = value; }
        }

        public bool FromIsFile
        {
            get { return this.fromIsFile; }
            set { this.fromIsFile = value; }
        }

        public bool ToIsFile
        {
            get { return this.toIsFile; }
            set { this.toIsFile = value; }
        }

        public int Direction
        {
            get { return this.direction; }
            set { this.direction = value; }
        }

        public int OriginalDirection
        {
            get { return this.originalDirection; }
            set { this.originalDirection = value ; }
        }

        public int ParentDirection
        {
            get { return this.parentDirection; }
            set { this.parentDirection = value; }
        }

        public bool Execute
        {
            get { return this.execute; }
            set { this.execute = value; }
        }

        public bool AttributeFrom
        {
            get { return this.attributeFrom; }
            set { this.attributeFrom = value; }
        }

        public bool AttributeTo
        {
            get { return this.attributeTo; }
            set { this.attributeTo = value; }
        }

        public FileItem InfoFrom
        {
            get { return this.infoFrom; }
            set { this.infoFrom = value; }
        }

        public FileItem InfoTo
        {
            get { return this.infoTo; }
            set { this.infoTo = value; }
        }

        // コンストラクタ
        public SyncTargetItem()
        {
            // ParentDirection starts at -1 while Direction and OriginalDirection start at 0. Code
            // can therefore tell an unset parent direction from one set to 0.
            this.parentDirection = -1;
        }
    }
}
