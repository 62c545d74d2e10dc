namespace net.beltero.bsl.utils {
    /// <summary>
    /// Values skip 3, so levels are not a contiguous range.
    /// </summary>
    public enum LOG_LEVEL {
        ERROR = 1, //!< エラー
        WARNING = 2, //!< ワーニング
        INFO = 4, //!< インフォメーション
        DEBUG = 5, //!< デバッグ
        METHOD = 6, //!< メソッド出力
        /// <summary>
        /// Upper bound for range checks, one past METHOD.
        /// </summary>
        MAX_VALUE = 7//maxチェック用固定
    }
}
