using System.Windows.Forms;

namespace MulSync
{
    /// <summary>
    /// Set the system setting changed result.
    /// </summary>
    enum SettingChangeResult
    {
        /* The setting was changed. */
        settingChanged,

        /* The setting was not changed. */
        notChanged,

        /* The setting was not changed due to an error. */
        changeError,
    };

    /// <summary>
    /// Event ids of the operation log.
    /// </summary>
    enum LogLevel
    {
        OP,
        OP_DETAIL1,
        OP_DETAIL2,
        OP_ERROR,
    };

    /// <summary>
    /// Kinds of a FilterSet's pattern, as FilterSet numbers them.
    /// </summary>
    static class EDirectoryFilterType
    {
        public const int TYPE_EQ = 0;
        public const int TYPE_WILDCARD = 1;
        public const int TYPE_REGEX = 2;
    }

    /// <summary>
    /// TaskBarの進捗表示に使用するフラグ
    /// </summary>
    public enum TBPFLAG
    {
        /// <summary>
        /// 進捗表示をしない(TBPF_NOPROGRESS)
        /// </summary>
        TBPF_NOPROGRESS = 0x00000000,

        /// <summary>
        /// 進捗不定(TBPF_INDETERMINATE)
        /// </summary>
        TBPF_INDETERMINATE = 0x00000001,

        /// <summary>
        /// 通常色(Normal)
        /// </summary>
        TBPF_NORMAL = 0x00000002,

        /// <summary>
        /// エラー色(Red)
        /// </summary>
        TBPF_ERROR = 0x00000004,

        /// <summary>
        /// 一時停止色(Yellow)
        /// </summary>
        TBPF_PAUSED = 0x00000008
    }

    /// <summary>
    /// TaskBarの子ウインド操作に使用するフラグ
    /// </summary>
    public enum THUMBBUTTONMASK
    {
        /// <summary>
        /// THB_BITMAP
        /// </summary>
        THB_BITMAP = 0x00000001,

        /// <summary>
        /// THB_ICON
        /// </summary>
        THB_ICON = 0x00000002,

        /// <summary>
        /// THB_TOOLTIP
        /// </summary>
        THB_TOOLTIP = 0x00000004,

        /// <summary>
        /// THB_FLAGS
        /// </summary>
        THB_FLAGS = 0x00000008
    }
}
