/*
 * Holds one exclusion filter, a pattern and its kind, and can prebuild a case-insensitive compiled
 * regex for a regular expression.
 */
using System;
using System.Text.RegularExpressions;

namespace MulSync
{
    public class FilterSet
    {
        private string filter;			//フィルタ文字列
        private int filterType;		//0 ファイル名,1 拡張子,2 正規表現
        Regex regex; //正規表現オブジェクト

        #region プロパティ
        public string FilterPattern
        {
            get { return filter; }
            set { filter = value; }
        }
        public int FilterType
        {
            get { return filterType; }
            set { filterType = value; }
        }
        /// <summary>
        /// 正規表現で除外する際のオブジェクト
        /// </summary>
        public Regex RegexObj
        {
            get { return regex; }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 正規表現の事前コンパイル
        /// </summary>
        public void compile()
        {
            // Only a non-empty regular expression builds a regex; otherwise RegexObj keeps its
            // previous value, which is null if none was built. A changed pattern needs another
            // call, and an invalid pattern throws from the Regex constructor.
            if (String.IsNullOrEmpty(filter))
            {
                return;
            }
            if (filterType != EDirectoryFilterType.TYPE_REGEX)
            {
                return;
            }
            regex = new Regex(filter, RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }
        #endregion
    }
}
