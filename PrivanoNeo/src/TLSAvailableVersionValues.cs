namespace Privano.Neo
{
    /// <summary>
    /// TLSの有効バージョンを表します。
    /// </summary>
    public enum TLSAvailableVersionValues
    {
        /// <summary>
        /// 全バージョン
        /// </summary>
        tls,
        /// <summary>
        /// TLS 1.0
        /// </summary>
        tls1,
        /// <summary>
        /// TLS 1.1
        /// </summary>
        tls11,
        /// <summary>
        /// TLS 1.2
        /// </summary>
        tls12,
    }
}
