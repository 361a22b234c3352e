namespace Privano.Neo
{
    /// <summary>
    /// 電子証明書のセキュリティ情報を使用するか否かを表します。
    /// </summary>
    public enum SSLUseCommonInfoValues
    {
        /// <summary>
        /// 使用しない
        /// </summary>
        False = 0,
        /// <summary>
        /// 使用する
        /// </summary>
        True = 1,
    }
}
