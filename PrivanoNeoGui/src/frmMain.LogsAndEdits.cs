/*
 * Builds the log pane's data in three stages and drives the menus and setting actions for the
 * selected tree node. createLogs appends entries from date-named XML files to _NeoCommon.Logs.
 * createSelectedLogs appends the entries matching status, time range and tree filters to
 * _NeoCommon.SelectedLogs. createTopLogs sorts those and cuts one page into _NeoCommon.TopLogs, so
 * each stage reads what the one before it wrote. The first two only append, so their lists must be
 * emptied before a rebuild or entries repeat. Menu state comes from the selected node's menu codes
 * filtered by license, and the edit, delete and execute methods act on the _NeoCommon.NeoSelected*
 * values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Afp.Biz;

namespace Privano.Neo.Gui
{
    public partial class frmMain : Form
    {
        #region 運用ログ

        /// <summary>
        /// フォルダの日付ファイル(yyyyMMdd.xml)のうち期間内のものをログに加える
        /// </summary>
        private void createLogs(string folder, string beginDate, string endDate)
        {
            Logging.DebugBegan();
            // A missing folder is not an error: the log list is left as it is.
            if (!Directory.Exists(folder))
            {
                return;
            }
            // Only the folder's top level is searched, and files come in whatever order GetFiles
            // returns; ordering happens later in createTopLogs.
            foreach (FileInfo file in new DirectoryInfo(folder).GetFiles("*.xml"))
            {
                string date = Path.GetFileNameWithoutExtension(file.Name);
                // The file name without extension is compared as text with both bounds, inclusive
                // on each side. For eight-digit yyyyMMdd names text order matches date order, so a
                // name equal to beginDate or endDate is included; names of any other shape are
                // compared the same way and can also fall inside the range.
                if (string.CompareOrdinal(date, beginDate) >= 0 && string.CompareOrdinal(date, endDate) <= 0)
                {
                    XElement root = xmlRead(file.FullName).Root;
                    // Each file's top-level elements are appended to the existing list, and a
                    // document with no root adds nothing.
                    _NeoCommon.Logs = _NeoCommon.Logs.Concat(root == null ? XElement.EmptySequence : root.Elements()).ToList();
                }
            }
        }

        /// <summary>
        /// ログから状態(Info・Warn は Information・Warning)・期間・ツリーのフィルタに合うものを選ぶ
        /// </summary>
        private void createSelectedLogs(string status, string firstOrder, string secondOrder)
        {
            Logging.DebugBegan();
            // Maps the short status names used by the pane to the long names held in each log's
            // Status element, the reverse of the mapping in CreateOperationLogStatus; any other
            // value passes through unchanged.
            status = status == "Info" ? "Information" : status == "Warn" ? "Warning" : status;
            DateTime begin = Common.TryParseDateTime(_BeginDateTime);
            DateTime end = Common.TryParseDateTime(_EndDateTime);
            // Pairs each log element name with the tree filter value it must equal; an empty or
            // null filter value lets every log through for that element.
            var filters = new[] { Tuple.Create("Protocol", _TreeFilterProtocol), Tuple.Create("User", _TreeFilterUser), Tuple.Create("SendOrReceive", _TreeFilterSendOrReceive), Tuple.Create("File", _TreeFilterFile), Tuple.Create("Flow", _TreeFilterFlow) };
            // Matches are appended to SelectedLogs rather than replacing it.
            _NeoCommon.SelectedLogs = _NeoCommon.SelectedLogs.Concat(_NeoCommon.Logs.Where(log =>
            {
                DateTime logDateTime = Common.TryParseDateTime((string)log.Element("LogDateTime"));
                // A log is kept only if its Status matches exactly, its parsed LogDateTime lies
                // between begin and end inclusive, and every non-empty tree filter equals that
                // element's text. A log lacking a filtered element yields null, which never equals
                // a non-empty filter, so it is dropped.
                return status.Equals((string)log.Element("Status")) && logDateTime >= begin && logDateTime <= end
                    && filters.All(filter => string.IsNullOrEmpty(filter.Item2) || filter.Item2.Equals((string)log.Element(filter.Item1)));
            })).ToList();
        }

        /// <summary>
        /// 並べた選択ログの表示ページ。ページは新しい方から表示件数ずつ数え、最後のページが最新
        /// </summary>
        private void createTopLogs(string firstOrder, string secondOrder, ArrayList hiddenLogIDs, bool isHiddenLogID)
        {
            Logging.DebugBegan();
            // When isHiddenLogID is set, logs whose LogID equals the string form of any non-null
            // entry in hiddenLogIDs are left out. Sorting is by the text of the firstOrder
            // element, then the secondOrder element, and a missing element sorts as null, ahead of
            // all text.
            List<XElement> logs = _NeoCommon.SelectedLogs
                .Where(log => !isHiddenLogID || !hiddenLogIDs.Cast<object>().Any(id => id != null && id.ToString().Equals((string)log.Element("LogID"))))
                .OrderBy(log => (string)log.Element(firstOrder)).ThenBy(log => (string)log.Element(secondOrder)).ToList();
            // A page size below 1 is treated as 1, so the division below never divides by zero.
            int size = Math.Max(1, _DisplayCount);
            // Page count rounded up, and at least 1, so an empty list still has one empty page.
            int pages = Math.Max(1, (logs.Count + size - 1) / size);
            // A _PageIndex below 1, or at or beyond _PageIndexMax, shows the last page; otherwise
            // it is capped at the page count.
            int page = _PageIndex < 1 || _PageIndex >= _PageIndexMax ? pages : Math.Min(_PageIndex, pages);
            // last is the exclusive end of the page, counted back from the end of the list, so the
            // last page is always full and the first page holds the remainder. Example: 25 logs
            // and size 10 give 3 pages. Page 3 gives last 25 and items 15 to 24, page 2 gives last
            // 15 and items 5 to 14, and page 1 gives last 5 and items 0 to 4.
            int last = logs.Count - (pages - page) * size;
            // Skip is clamped at 0 and Take at last, so the short first page takes only its
            // remainder; with no logs last is 0 and the page is empty.
            _NeoCommon.TopLogs = logs.Skip(Math.Max(0, last - size)).Take(Math.Min(size, last)).ToList();
        }

        /// <summary>
        /// Prev is usable past page 1 and Next below _PageIndexMax; both read the paging fields as
        /// they stand, so those must be set before this is called.
        /// </summary>
        private void enablePrevAndNext()
        {
            prevToolStripButton.Enabled = _PageIndex > 1;
            nextToolStripButton.Enabled = _PageIndex < _PageIndexMax;
        }

        /// <summary>
        /// 実行ログの状態(Success・Failure・Cancel)のアイコン
        /// </summary>
        private Image createExecuteLogStatus(string status)
        {
            return GetStatusIcon(status);
        }

        /// <summary>
        /// 操作ログの状態(Information・Warning・Error・Fatal)のアイコン
        /// </summary>
        public Image CreateOperationLogStatus(string status)
        {
            // Converts the long status names to the short names GetStatusIcon takes; other values
            // such as Error and Fatal pass through as they are.
            return GetStatusIcon(status == "Information" ? "Info" : status == "Warning" ? "Warn" : status);
        }

        /// <summary>
        /// 起動元のアイコン: スケジュールから起動した実行はスケジュールのアイコン、画面・コマンドからは空の絵
        /// (この列は空の値を絵にしないため、空では誤りの印が出る)
        /// </summary>
        public Image CreateStarter(string starter)
        {
            // An empty starter, any starter beginning with gui (connectionExecute passes -Starter
            // gui) and command all get a blank 16x16 bitmap rather than null.
            if (string.IsNullOrEmpty(starter) || starter.StartsWith("gui") || starter == "command")
            {
                return new Bitmap(16, 16);
            }
            // Every other starter gets the TB9 resource icon at 16x16; the Bitmap from ToBitmap is
            // a separate object and stays usable after the Icon is disposed here.
            using (Icon icon = new Icon(Properties.Resources.TB9, 16, 16))
            {
                return icon.ToBitmap();
            }
        }

        /// <summary>
        /// 再実行可否(true・false)。ペインのメニューがこの値で再実行を出す
        /// </summary>
        private string createReExecute(string reExecute, bool hasAttributes)
        {
            return Common.Nz(reExecute, string.Empty);
        }

        #endregion

        #region メニュー

        /// <summary>
        /// メニューの記号(Neo.Resources.Menu* の値)と、その記号で有効になるメニュー・ボタン
        /// </summary>
        private Dictionary<string, ToolStripItem[]> getMenuItems()
        {
            // A new dictionary is built on each call, holding the form's own items. Each code
            // switches a menu item and its toolbar button together, and VF covers four items.
            return new Dictionary<string, ToolStripItem[]>
            {
                { "NJ", new ToolStripItem[] { newUserJXClentJToolStripMenuItem, userJXClientToolStripMenuItem } },
                { "NZ", new ToolStripItem[] { newUserZenginClientJToolStripMenuItem, userZenginClientToolStripMenuItem } },
                { "NS", new ToolStripItem[] { newFileSendSToolStripMenuItem, fileSendToolStripMenuItem } },
                { "NR", new ToolStripItem[] { newFileReceiveRToolStripMenuItem, fileReceiveToolStripMenuItem } },
                { "NL", new ToolStripItem[] { newFlowLToolStripMenuItem, flowToolStripButton } },
                { "NC", new ToolStripItem[] { newScheduleSToolStripMenuItem, scheduleToolStripButton } },
                { "NM", new ToolStripItem[] { newFileMonitorMToolStripMenuItem, fileMonitorToolSTripButton } },
                { "ES", new ToolStripItem[] { editSettingsSToolStripMenuItem, editSettingsToolStripButton } },
                { "EC", new ToolStripItem[] { editCopyCToolStripMenuItem, editCopyToolStripButton } },
                { "ED", new ToolStripItem[] { editDeleteDToolStripMenuItem, editDeleteToolStripButton } },
                { "EE", new ToolStripItem[] { executeExecuteEToolStripMenuItem, executeToolStripButton } },
                { "VF", new ToolStripItem[] { visibleFilterOnToolStripMenuItem, visibleFilterOffToolStripMenuItem, filterOnToolStripButton, filterOffToolStripButton } },
            };
        }

        /// <summary>
        /// 選択ノードのメニュー(MenuNode)をライセンスのメニューで絞り、メニュー・ツールバー・コンテキストメニューを有効にする
        /// </summary>
        private void enableMenuAndTool()
        {
            Logging.DebugBegan();
            string protocol = Common.Nz(_NeoCommon.NeoSelectedProtocol, string.Empty);
            // Only the JXC and ZGN protocols map to a transaction type; any other value, including
            // no selection, becomes Undefined.
            string transaction = protocol.Equals(Common.Protocol.JXC.ToString()) ? Common.TransactionType.JX.ToString()
                : protocol.Equals(Common.Protocol.ZGN.ToString()) ? Common.TransactionType.ZGN.ToString() : Common.TransactionType.Undefined.ToString();
            // The node's comma-separated menu codes go to getMenuLicenseValue with the transaction
            // type, and its comma-separated result is the set of codes left allowed.
            string[] allowed = getMenuLicenseValue(Common.Nz(getMenuNodeValue(), string.Empty).Split(','), transaction).Split(',');
            foreach (var menu in getMenuItems())
            {
                foreach (ToolStripItem item in menu.Value)
                {
                    // Every mapped item is set explicitly, so an item whose code is absent is
                    // disabled rather than left as an earlier selection set it.
                    item.Enabled = allowed.Contains(menu.Key);
                }
            }
            // The New User and New File parents are enabled when either child is; this has to run
            // after the loop because it reads the children's new Enabled values.
            newUserUToolStripMenuItem.Enabled = userToolStripDropDownButton.Enabled = newUserJXClentJToolStripMenuItem.Enabled || newUserZenginClientJToolStripMenuItem.Enabled;
            newFileFToolStripMenuItem.Enabled = fileToolStripDropDownButton.Enabled = newFileSendSToolStripMenuItem.Enabled || newFileReceiveRToolStripMenuItem.Enabled;
            visibleTreeContextMenu();
            // The XX code has no entry in getMenuItems and only decides whether the flow tree
            // offers re-execution.
            neoTreeAfp.ReExecuteMenuVisible = allowed.Contains("XX");
        }

        /// <summary>
        /// メニュー・ツールバー・コンテキストメニューを全て無効にする
        /// </summary>
        private void disableMenuAndToolAndContext()
        {
            Logging.DebugBegan();
            // Uses the same map as enableMenuAndTool so both cover the same items; the dropdown
            // parents are not in the map and are cleared on the next line.
            foreach (ToolStripItem item in getMenuItems().Values.SelectMany(items => items))
            {
                item.Enabled = false;
            }
            newUserUToolStripMenuItem.Enabled = userToolStripDropDownButton.Enabled = newFileFToolStripMenuItem.Enabled = fileToolStripDropDownButton.Enabled = false;
            hiddenTreeContextMenu();
        }

        #endregion

        #region 設定・コピー・削除・実行

        /// <summary>
        /// 選択ノードの設定を開く(mode: Edit・Copy)
        /// </summary>
        private void editSettings(string mode)
        {
            Logging.DebugBegan();
            string protocol = _NeoCommon.NeoSelectedProtocol, user = _NeoCommon.NeoSelectedUser, file = _NeoCommon.NeoSelectedFile, flow = _NeoCommon.NeoSelectedFlow;
            // For ZGN, users and their files are checked against the ZgnPcLink schema, and any
            // other protocol takes the JX check. Schedules, file monitors and flows are checked
            // with the selected protocol as it is.
            bool zgn = Common.Protocol.ZGN.ToString().Equals(protocol);
            // Each case opens a settings dialog only when its schema check returns true; icon
            // types not listed do nothing.
            switch (_NeoCommon.NeoSelectedIconType)
            {
                case Common.IconType.User:
                    if (!zgn && checkJXSchema(user))
                    {
                        showUserJXClientSettings(mode, user);
                    }
                    else if (zgn && checkSchema(mode, SelectedType.User, Common.Protocol.ZgnPcLink.ToString(), user, file, flow))
                    {
                        showUserZGNClientSettings(mode, user);
                    }
                    break;
                case Common.IconType.SendFile:
                    if (!zgn && checkJXSchema(user))
                    {
                        showSendSettings(mode, user, file);
                    }
                    else if (zgn && checkSchema(mode, SelectedType.SendFile, Common.Protocol.ZgnPcLink.ToString(), user, file, flow))
                    {
                        showZgnSendSettings(mode, user, file);
                    }
                    break;
                case Common.IconType.ReceiveFile:
                    if (!zgn && checkJXSchema(user))
                    {
                        showReceiveSettings(mode, user, file);
                    }
                    else if (zgn && checkSchema(mode, SelectedType.ReceiveFile, Common.Protocol.ZgnPcLink.ToString(), user, file, flow))
                    {
                        showZgnReceiveSettings(mode, user, file);
                    }
                    break;
                case Common.IconType.ReceiveBox:
                    // A receive box uses the same ZGN or JX split as the cases above, written as
                    // one condition.
                    if (zgn ? checkSchema(mode, SelectedType.ReceiveBox, Common.Protocol.ZgnPcLink.ToString(), user, file, flow) : checkJXSchema(user))
                    {
                        showBoxReceiveSettings(mode, user);
                    }
                    break;
                case Common.IconType.Schedule:
                    if (checkSchema(mode, SelectedType.Schedule, protocol, user, file, flow))
                    {
                        showScheduleSettings(mode, protocol, user, file, flow, _NeoCommon.NeoParentFlowType, _NeoCommon.NeoSelectedSchedule);
                    }
                    break;
                case Common.IconType.FileMonitor:
                    if (checkSchema(mode, SelectedType.FileMonitor, protocol, user, file, flow))
                    {
                        showFileMonitorSettings(mode, protocol, user, file, flow, _NeoCommon.NeoParentFlowType, _NeoCommon.NeoSelectedFileMonitor);
                    }
                    break;
                // Every flow-related icon type opens the settings of the selected flow, whichever
                // of these nodes was clicked.
                case Common.IconType.SendFileOfFlow:
                case Common.IconType.FlowBox:
                case Common.IconType.ReceiveFileOfFlow:
                case Common.IconType.NoUserOfFlow:
                case Common.IconType.NoFileOfFlow:
                    if (checkSchema(mode, SelectedType.Flow, protocol, user, file, flow))
                    {
                        showFlowSettings(mode, protocol, user, flow);
                    }
                    break;
            }
        }

        /// <summary>
        /// JX の利用者設定を全銀(checkSchema)と同じ検査にかける。読めなければメッセージを出して false
        /// </summary>
        private bool checkJXSchema(string user)
        {
            ErrorList errors = new ErrorList();
            // Problems are gathered through the ref list, and showErrorMessage decides both the
            // message and the result.
            _NeoSettings.CheckXmlSchema(Common.Protocol.JXC.ToString(), user, ref errors);
            return showErrorMessage(errors);
        }

        private void editSettings()
        {
            editSettings(Common.ActionMode.Edit.ToString());
        }

        private void editCopy()
        {
            editSettings(Common.ActionMode.Copy.ToString());
        }

        /// <summary>
        /// 選択ノードの設定を削除し、ツリーを作り直す
        /// </summary>
        private void editDelete()
        {
            Logging.DebugBegan();
            string protocol = _NeoCommon.NeoSelectedProtocol, user = _NeoCommon.NeoSelectedUser, file = _NeoCommon.NeoSelectedFile, flow = _NeoCommon.NeoSelectedFlow;
            // The node comes from whichever tree is visible; with no selection, or any answer
            // other than Yes, nothing is deleted.
            TreeNode node = visibleTreeUserUToolStripMenuItem.Checked ? neoTreeUser.SelectedNode : neoTreeAfp.SelectedNode;
            if (node == null || MessageBox.Show(this, string.Format("「{0}」を削除しますか？", node.Text), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                switch (_NeoCommon.NeoSelectedIconType)
                {
                    // Deleting a user removes its whole settings file, then every schedule setting
                    // recorded for that user.
                    case Common.IconType.User:
                        System.IO.File.Delete(Settings.GetPath(protocol, user));
                        _NeoScheduleWatch.DeleteSetting(protocol, user);
                        break;
                    case Common.IconType.SendFile:
                    case Common.IconType.ReceiveFile:
                    case Common.IconType.ReceiveBox:
                        XDocument document = Settings.Load(protocol, user);
                        // Every entry under the protocol's file type name whose File equals the
                        // selected file is removed, so duplicates go together. The document is
                        // saved before the schedule settings for that file are dropped.
                        document.Root.Element("FileType").Elements(Settings.GetFileTypeName(protocol)).Where(e => (string)e.Element("File") == file).Remove();
                        Settings.Save(protocol, user, document);
                        _NeoScheduleWatch.DeleteSetting(protocol, user, file);
                        break;
                    case Common.IconType.Schedule:
                        _NeoScheduleWatch.DeleteSetting(protocol, user, file, flow, _NeoCommon.NeoSelectedSchedule);
                        break;
                    case Common.IconType.FileMonitor:
                        new Privano.Neo.FileMonitor.Biz.Setting().Delete(_NeoCommon.NeoSelectedFileMonitor);
                        break;
                    // Any other icon type, including the flow-related ones, is handled as a flow:
                    // the flow is deleted, then its schedule settings.
                    default:
                        new ApplicationFlowBiz().Delete(flow);
                        _NeoScheduleWatch.DeleteSetting(protocol, user, file, flow);
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception in any step is only logged; the steps before it stay done and the
                // refresh below still runs.
                Logging.DebugException(ex);
            }
            // Settings are read again and the user tree's data sources reassigned before
            // repainting, so both trees show the state after the deletion.
            readSettings();
            neoTreeUser.DstUser = _DsUser;
            neoTreeUser.DstFile = _DsFile;
            // Clears the user and flow the trees hold for selection, the same properties
            // RePaintAfpTree sets to pick a flow, before both trees repaint.
            neoTreeUser.NeoUser = neoTreeAfp.NeoUser = string.Empty;
            neoTreeAfp.NeoFlow = string.Empty;
            neoTreeUser.RePaint(this);
            neoTreeAfp.RePaint(this);
            // Menus are worked out again because the selection has changed.
            enableMenuAndTool();
        }

        /// <summary>
        /// 利用者ツリーでは接続、フローツリーではフローを実行する
        /// </summary>
        private void connectionOrFlowExecute()
        {
            Logging.DebugBegan();
            if (visibleTreeUserUToolStripMenuItem.Checked)
            {
                connectionExecute();
            }
            else
            {
                // In the flow tree the flow runs with the selected user, file and protocol, and
                // getSendOrReceive derives the direction from the icon type.
                flowExecute(string.Empty, false, _NeoCommon.NeoSelectedFlow, _NeoCommon.NeoSelectedUser, _NeoCommon.NeoSelectedFile, string.Empty, _NeoCommon.NeoSelectedProtocol, getSendOrReceive(_NeoCommon.NeoSelectedIconType));
            }
        }

        /// <summary>
        /// 選択した利用者(とファイル)でプロトコルのクライアントを起動する
        /// </summary>
        private void connectionExecute()
        {
            Logging.DebugBegan();
            try
            {
                // The executable follows the protocol: ZGN selects ZgnExeName and anything else
                // JxExeName.
                string client = Common.GetAssembly(Common.Protocol.ZGN.ToString().Equals(_NeoCommon.NeoSelectedProtocol) ? Common.ZgnExeName : Common.JxExeName);
                // The gui starter is what CreateStarter draws as a blank icon. User and file are
                // wrapped in double quotes so names with spaces stay one argument.
                string arguments = string.Format("-Starter gui -User \"{0}\"", _NeoCommon.NeoSelectedUser);
                if (!string.IsNullOrEmpty(_NeoCommon.NeoSelectedFile))
                {
                    arguments += string.Format(" -File \"{0}\"", _NeoCommon.NeoSelectedFile);
                }
                // With UseShellExecute false the executable is started directly rather than
                // through the shell. The process is not waited for, and a failure to start is only
                // logged.
                Process.Start(new ProcessStartInfo(client, arguments) { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
        }

        /// <summary>
        /// 通知サービスから: フローツリーを描き直し、通知のフローを選択する
        /// </summary>
        public void RePaintAfpTree(AfpTreeData data)
        {
            neoTreeAfp.NeoProtocol = data.Protocol;
            neoTreeAfp.NeoUser = data.User;
            neoTreeAfp.NeoFlow = data.Flow;
            // Schedule and file monitor are cleared so the repaint targets the flow named in the
            // notice.
            neoTreeAfp.NeoSchedule = neoTreeAfp.NeoFileMonitor = string.Empty;
            neoTreeAfp.RePaint(this);
        }

        #endregion
    }
}
