namespace Privano.Neo
{
    /// <summary>
    /// ファイル指定の状態を表します。
    /// </summary>
    public enum FileCheckedResults
    {
        /// <summary>
        /// 正常
        /// </summary>
        Ok,
        /// <summary>
        /// パスが絶対ではない
        /// </summary>
        PathIsNotAbsolute,
        /// <summary>
        /// パスが空欄
        /// </summary>
        PathIsEmpty,
        /// <summary>
        /// ファイルが異常
        /// </summary>
        ContainsIllegalFile,
        /// <summary>
        /// ファイル名が空欄
        /// </summary>
        FileNameIsNull,
        /// <summary>
        /// ファイル名が空欄または不可能な文字を含む
        /// </summary>
        FileNameIsEmptyOrContainsIllegalCharacters,
        /// <summary>
        /// ファイルにアクセスできない
        /// </summary>
        UnauthorizedAccess,
        /// <summary>
        /// ファイル名にコロンを含む
        /// </summary>
        FileNameContainsColon,
        /// <summary>
        /// 宛先フォルダ名が空欄
        /// </summary>
        DirectoryIsNull,
        /// <summary>
        /// 宛先フォルダ名が使用できない文字を含んでいる
        /// </summary>
        DirectoryContainsIllegalCharacters,
        /// <summary>
        /// パスが長すぎる
        /// </summary>
        PathIsTooLong,
    }
}
