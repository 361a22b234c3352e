namespace Privano.Neo
{
    /// <summary>
    /// アプリケーション一覧中の各列を表します。
    /// </summary>
    public enum TreeListColumns
    {
        /// <summary>
        /// 発生順番
        /// </summary>
        Order,
        /// <summary>
        /// プロトコル
        /// </summary>
        Protocol,
        /// <summary>
        /// ユーザー種別
        /// </summary>
        UserType,
        /// <summary>
        /// ユーザー
        /// </summary>
        User,
        /// <summary>
        /// ファイル種別
        /// </summary>
        FileType,
        /// <summary>
        /// ファイル
        /// </summary>
        File,
        /// <summary>
        /// アプリケーション名
        /// </summary>
        Name,
        /// <summary>
        /// 起動トリガー種別
        /// </summary>
        LaunchingTyoe,
        /// <summary>
        /// 起動トリガー名
        /// </summary>
        LauncherName,
        /// <summary>
        /// アプリケーション起動コマンド
        /// </summary>
        Text,
        /// <summary>
        /// コメント
        /// </summary>
        Comment,
    }
}
