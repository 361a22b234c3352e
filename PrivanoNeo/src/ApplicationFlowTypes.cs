namespace Privano.Neo
{
    /// <summary>
    /// アプリケーションの動作フロー タイプを表します。
    /// </summary>
    public enum ApplicationFlowTypes
    {
        /// <summary>
        /// なし
        /// </summary>
        WithoutTransmission,
        /// <summary>
        /// 送信
        /// </summary>
        WithSendingTransmission,
        /// <summary>
        /// 受信
        /// </summary>
        WithReceivingTransmission,
        /// <summary>
        /// 各ボックスへ振分け
        /// </summary>
        ByBox = 1024,
        /// <summary>
        /// 受信+各ボックスへ振分け
        /// </summary>
        ReceiveAndBox = ByBox + WithReceivingTransmission,
        /// <summary>
        /// 各ボックスでファイル統合
        /// </summary>
        Merging = 1 << 11,
        /// <summary>
        /// 受信+ファイル統合
        /// </summary>
        ReceiveAndMerge = Merging + WithReceivingTransmission,
        /// <summary>
        /// 特定ファイルのみ
        /// </summary>
        SpecifiedFile = 1 << 12,
        /// <summary>
        /// 受信+特定ファイルのみ
        /// </summary>
        ReceiveAndSpecify = SpecifiedFile + WithReceivingTransmission,
        /// <summary>
        /// 受信+ファイル統合+特定ファイルのみ
        /// </summary>
        ReceiveAndMergeAndSpecify = Merging + SpecifiedFile + WithReceivingTransmission,

        /// <summary>
        /// 不明
        /// </summary>
        Unknown = -1,
    }
}
