/*
 * Static helpers for screens. They decide when the error and receive-server settings apply, set
 * list selections and grid display, clamp form bounds to minimums, and return placeholder icons.
 * They also save system settings and write a matching operation log entry.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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
            // Both conditions must hold. Example: a real protocol on a no-file flow is still
            // disabled.
            return !Common.ProtocolNone.Equals(protocol) && flowType != Common.FlowType.NoFileOfFlow;
        }

        /// <summary>
        /// 受信サーバの設定が使えるか。受信するフロー(受信ファイルとフローボックス)だけ
        /// </summary>
        public static bool EnabledReceiveServerSettings(Common.FlowType flowType, string protocol)
        {
            // Stricter than the error settings: only receive-file and flow-box flows qualify, and
            // only when a protocol is set.
            return !Common.ProtocolNone.Equals(protocol)
                && (flowType == Common.FlowType.ReceiveFileOfFlow || flowType == Common.FlowType.FlowBox);
        }

        /// <summary>
        /// 一覧で値の項目だけを選択する
        /// </summary>
        public static void SetListBoxSelectedIndex(ListBox listBox, string value)
        {
            // Every item whose shown text equals value is selected, so duplicates are all
            // selected, and on a single-selection ListBox the last match wins. A null value throws
            // as soon as there is any item.
            listBox.ClearSelected();
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                if (value.Equals(listBox.GetItemText(listBox.Items[i])))
                {
                    listBox.SetSelected(i, true);
                }
            }
        }

        /// <summary>
        /// 列幅。設定値があればその幅、無ければ内容の幅
        /// </summary>
        public static int SetColumnWidth(int settingWidth, int contentWidth)
        {
            // A zero or negative setting means the content width is used. Example: (0, 120) gives
            // 120 and (80, 120) gives 80.
            return settingWidth > 0 ? settingWidth : contentWidth;
        }

        /// <summary>
        /// 列見出しの並べ替えの印を消す
        /// </summary>
        public static void InitializeSortGlyph(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        /// <summary>
        /// 行の数に合わせて縦スクロールバーを出し直す
        /// </summary>
        public static void VisibleVerticalSchroolBar(DataGridView grid)
        {
            grid.PerformLayout();
            grid.Invalidate();
        }

        /// <summary>
        /// ファイルの無いフローのユーザ欄に出す名前
        /// </summary>
        public static string GetNoFileOfFlowName()
        {
            return "(ファイルなし)";
        }

        /// <summary>
        /// 次回起動予定の状態(Wait・Cancel・Executing)のアイコン。絵は空白の代わり
        /// </summary>
        public static Image CreateNextScheduleStatus(string status)
        {
            // Any other status, including null, gives null.
            return status == "Wait" || status == "Cancel" || status == "Executing" ? new Bitmap(16, 16) : null;
        }

        /// <summary>
        /// 前回実行結果(Success・Failure)のアイコン。絵は空白の代わり。結果が無くても空の絵(列は空の値を誤りの印で描く)
        /// </summary>
        public static Image CreateNextScheduleExecuteResult(string result)
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// 画面の位置と大きさ。最小値より小さい値は最小値にする
        /// </summary>
        public static void SetDesktopBounds(Form form, int x, int y, int width, int height, int minX, int minY, int minWidth, int minHeight)
        {
            // Each value is raised to its own minimum independently, and no maximum is applied.
            // Example: x of -50 with minX 0 gives 0, and a width of 300 with minWidth 400 gives
            // 400.
            form.DesktopBounds = new Rectangle(System.Math.Max(x, minX), System.Math.Max(y, minY), System.Math.Max(width, minWidth), System.Math.Max(height, minHeight));
        }

        /// <summary>
        /// 画面の位置。最小値より小さい値は最小値にする
        /// </summary>
        public static void SetDesktopLocation(Form form, int x, int y, int minX, int minY)
        {
            form.DesktopLocation = new Point(System.Math.Max(x, minX), System.Math.Max(y, minY));
        }

        /// <summary>
        /// システム設定を保存し、結果を操作ログに出す(成功は情報、失敗はエラー)
        /// </summary>
        public static bool SetSetting(Common common, Logging logging, Dictionary<string, string> settings, string successID, string failureID)
        {
            // The caller's logging instance is used, so its RelationID, ScheduleDateTime and any
            // set OperationDatetime go into the entry. OperationID and status are overwritten
            // here.
            bool result = common.SetSetting(settings);
            logging.OperationID = result ? successID : failureID;
            logging.OperationStatus = result ? Logging.OperationStatusType.Information : Logging.OperationStatusType.Error;
            logging.OperationAppend();
            return result;
        }
    }
}
