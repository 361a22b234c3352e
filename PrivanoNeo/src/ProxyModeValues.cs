namespace Privano.Neo
{
    /// <summary>
    /// プロキシモードを表します。
    /// </summary>
    public enum ProxyModeValues
    {
        /// <summary>
        /// 使用しない
        /// </summary>
        None = 0,
        /// <summary>
        /// 個別設定
        /// </summary>
        ProxySetting = 1,
        /// <summary>
        /// ネットワーク設定の利用
        /// </summary>
        DefaultProxy = 2,
    }
}
