namespace Privano.Neo
{
    /// <summary>
    /// 終了リターン コードを表します。
    /// </summary>
    public enum ReturnCodes
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        EndedNormally = 0,
        /// <summary>
        /// 送受信後エラー
        /// </summary>
        AbnormalAfterTransmission = 1,
        /// <summary>
        /// 送受信エラー
        /// </summary>
        AbnormalTransmissiion = 2,
        /// <summary>
        /// 引数不正
        /// </summary>
        IllegalCommandLineArguments = 3,
        /// <summary>
        /// 多重起動
        /// </summary>
        MultipleExecution = 4,
        /// <summary>
        /// 送受信前エラー
        /// </summary>
        AbnormalBeforeTransmission = 5,
        /// <summary>
        /// キャンセルされた
        /// </summary>
        Cancelled = 6,
        /// <summary>
        /// ファイル未検出
        /// </summary>
        NoFile = 7,
        /// <summary>
        /// ライセンス不正
        /// </summary>
        NoLicense = 8,
    }
}
