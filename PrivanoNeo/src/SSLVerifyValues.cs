namespace Privano.Neo
{
    /// <summary>
    /// クライアント認証書の有効性の確認方法を表します。
    /// </summary>
    public enum SSLVerifyValues
    {
        /// <summary>
        /// サーバー認証
        /// </summary>
        Server,
        /// <summary>
        /// クライアント認証
        /// </summary>
        Peer,
    }
}
