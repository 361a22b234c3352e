namespace Privano.Neo.Schedule.Biz
{
    /// <summary>
    /// スケジュール設定のメッセージID
    /// </summary>
    public static class MessageCode
    {
        /// <summary>スケジュールを登録しました</summary>
        public const string MSG_10204001 = "10204001";
        /// <summary>スケジュール設定ファイルの書込処理エラー</summary>
        public const string MSG_10204051 = "10204051";
        /// <summary>スケジュール設定ファイルの読込処理エラー</summary>
        public const string MSG_10204053 = "10204053";
        /// <summary>ライセンスの期限切れ</summary>
        public const string MSG_10204055 = "10204055";
        /// <summary>スケジュールが見つからない</summary>
        public const string MSG_10204057 = "10204057";
        /// <summary>必須項目が未入力</summary>
        public const string MSG_10204101 = "10204101";
        /// <summary>フローに禁止文字</summary>
        public const string MSG_10204111 = "10204111";
        /// <summary>ユーザに禁止文字</summary>
        public const string MSG_10204112 = "10204112";
        /// <summary>スケジュール名に禁止文字</summary>
        public const string MSG_10204114 = "10204114";
        /// <summary>実行日の誤り</summary>
        public const string MSG_10204115 = "10204115";
        /// <summary>指定日の誤り</summary>
        public const string MSG_10204116 = "10204116";
        /// <summary>実行時刻の誤り</summary>
        public const string MSG_10204117 = "10204117";
        /// <summary>指定日が期間外</summary>
        public const string MSG_10204118 = "10204118";
        /// <summary>曜日の誤り</summary>
        public const string MSG_10204119 = "10204119";
        /// <summary>スケジュール名の重複</summary>
        public const string MSG_10204151 = "10204151";
        /// <summary>フローが存在しない</summary>
        public const string MSG_10204152 = "10204152";
        /// <summary>ユーザが存在しない</summary>
        public const string MSG_10204153 = "10204153";
        /// <summary>期間の開始が終了より後</summary>
        public const string MSG_10204154 = "10204154";
        /// <summary>フローとユーザの組合せの誤り</summary>
        public const string MSG_10204155 = "10204155";
        /// <summary>受信サーバの指定の誤り</summary>
        public const string MSG_10204156 = "10204156";
        /// <summary>ユーザが未入力</summary>
        public const string MSG_10205101 = "10205101";
    }

    /// <summary>
    /// スケジュールの定数
    /// </summary>
    public static class ScheduleConstant
    {
        /// <summary>
        /// スケジュール処理のエラーを示す項目名
        /// </summary>
        public const string ERR_FRONT_SCHEDULE_MESSAGE = "Schedule";
    }
}
