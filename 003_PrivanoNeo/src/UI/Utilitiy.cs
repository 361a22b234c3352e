using System.Data;
using System.Windows.Forms;

namespace Privano.Neo.UI
{
    /// <summary>
    /// 画面の共通処理
    /// </summary>
    public static class Utilitiy
    {
        /// <summary>
        /// エラー時の処理(再送信)の設定が使えるか。プロトコルの無いフローとファイルの無いフローでは使えない
        /// </summary>
        public static bool EnabledErrorSettings(Common.FlowType flowType, string protocol)
        {
            return !Common.ProtocolNone.Equals(protocol) && flowType != Common.FlowType.NoFileOfFlow;
        }

        /// <summary>
        /// 受信サーバの設定が使えるか。受信するフロー(受信ファイルとフローボックス)だけ
        /// </summary>
        public static bool EnabledReceiveServerSettings(Common.FlowType flowType, string protocol)
        {
            return !Common.ProtocolNone.Equals(protocol)
                && (flowType == Common.FlowType.ReceiveFileOfFlow || flowType == Common.FlowType.FlowBox);
        }

        /// <summary>
        /// 一覧で値の項目だけを選択する
        /// </summary>
        public static void SetListBoxSelectedIndex(ListBox listBox, string value)
        {
            listBox.ClearSelected();
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                if (value.Equals(listBox.GetItemText(listBox.Items[i])))
                {
                    listBox.SetSelected(i, true);
                }
            }
        }
    }
}
