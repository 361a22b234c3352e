namespace Privano.Neo
{
    /// <summary>
    /// 失効リストの確認の状態を表します。
    /// </summary>
    public enum SSLCheckRevocationValues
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
