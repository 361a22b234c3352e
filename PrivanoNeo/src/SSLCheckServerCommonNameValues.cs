namespace Privano.Neo
{
    /// <summary>
    /// サーバー認証書のコモン名を確認するか否かを表します。
    /// </summary>
    public enum SSLCheckServerCommonNameValues
    {
        /// <summary>
        /// 確認しない
        /// </summary>
        False = 0,
        /// <summary>
        /// 確認する
        /// </summary>
        True = 1,
    }
}
