/*
 * Holds frmMain helpers that turn the current tree selection, licence values and system settings
 * into screen state and actions. The selection lives in _NeoCommon (NeoSelectedProtocol, User,
 * File, Flow, IconType). extractTreeFitler copies it into the _TreeFilter* fields that
 * setStatusLabel reads, and fileNew and flowExecute use it to open settings dialogs or start
 * NeoAfp.exe. getLicense stores four licence values that getMenuLicenseValue and loadTreeView read
 * later, so it must run first for those values to be current. Menu names come from embedded
 * resource tables read through getMenuResourceValue. Most methods catch exceptions and only log
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Afp.Biz;
using Privano.Neo.Base.BusinessLogics.Entities;

using Privano.Neo.Zgn.Biz;


namespace Privano.Neo.Gui
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class frmMain : Form
    {
        #region "ステータス関連"

        /// <summary>
        /// ステータスラベル初期化
        /// </summary>
        private void setStatusLabel()
        {
            // Builds the status text from the _TreeFilter* fields set by extractTreeFitler. The
            // message ID picks a text template, and string.Format fills its single placeholder.
            // With neither a protocol nor a user filter, statusMessage stays empty and the label
            // is cleared.
            Logging.DebugBegan();

            string statusMessage = string.Empty;

            // With no protocol filter, only a user filter produces text.
            if (string.IsNullOrEmpty(_TreeFilterProtocol))
            {
                if (!string.IsNullOrEmpty(_TreeFilterUser))
                {
                    // ユーザフィルタのみ
                    _NeoCommon.MessageID = "10201877";
                    // The text comes from the AFP tree's selected node, so neoTreeAfp.SelectedNode
                    // must not be null on this path.
                    statusMessage = string.Format(_NeoCommon.GetVariableMessage(), neoTreeAfp.SelectedNode.Text);
                }
            }
            else
            {
                // A protocol filter without a user uses the same template, again filled from the
                // AFP tree's selected node label.
                if (string.IsNullOrEmpty(_TreeFilterUser))
                {
                    _NeoCommon.MessageID = "10201877";
                    statusMessage = string.Format(_NeoCommon.GetVariableMessage(), neoTreeAfp.SelectedNode.Text);
                }
                else
                {
                    // When protocol and user are both set, a flow filter takes priority. Otherwise
                    // the file filter decides which template is used.
                    if (string.IsNullOrEmpty(_TreeFilterFlow))
                    {
                        // The match ignores case, so "box" and "Box" both pick the second
                        // template. _TreeFilterFile must be non-null because ToUpper is called on
                        // it directly.
                        if (_TreeFilterFile.ToUpper().Equals("BOX"))
                        {
                            _NeoCommon.MessageID = "10201878";
                            // This template is filled with the user name, not the node text.
                            statusMessage = string.Format(_NeoCommon.GetVariableMessage(), _TreeFilterUser);
                        }
                        else
                        {
                            _NeoCommon.MessageID = "10201877";
                            statusMessage = string.Format(_NeoCommon.GetVariableMessage(), _TreeFilterUser);
                        }
                    }
                    else
                    {
                        // フロー
                        _NeoCommon.MessageID = "10201877";
                        // A flow filter shows the flow name instead of the user.
                        statusMessage = string.Format(_NeoCommon.GetVariableMessage(), _TreeFilterFlow);
                    }
                }
            }

            toolStripStatusLabel.Text = statusMessage;
        }

        #endregion

        #region "ツリー関連"

        /// <summary>
        /// フィルターステータスを抽出する
        /// </summary>
        /// <param name="filterOn">true:フィルタ,false:フィルタオフ</param>
        private void extractTreeFitler(bool filterOn)
        {
            // Switches the tree filter on or off, refreshes the list through treeSelectedFiltering
            // and appends a fixed notice to the status label when no rows remain.
            Logging.DebugBegan();
            // Turning the filter on takes a snapshot of the current selection. Later selection
            // changes in _NeoCommon do not change the filter until this runs again.
            if (filterOn)
            {
                //フィルタ
                _TreeFilterProtocol = _NeoCommon.NeoSelectedProtocol;
                _TreeFilterUser = _NeoCommon.NeoSelectedUser;
                // The direction comes from the icon type. For example, SendFileOfFlow gives
                // "Send", and icons that are not flow-level give an empty string.
                _TreeFilterSendOrReceive = getSendOrReceive(_NeoCommon.NeoSelectedIconType);
                _TreeFilterFile = _NeoCommon.NeoSelectedFile;
                _TreeFilterFlow = _NeoCommon.NeoSelectedFlow;
                // Called only after all five filter fields are assigned, because it reads them.
                setStatusLabel();
            }
            else
            {
                //フィルタ解除
                _TreeFilterProtocol = string.Empty;
                _TreeFilterUser = string.Empty;
                _TreeFilterSendOrReceive = string.Empty;
                _TreeFilterFile = string.Empty;
                _TreeFilterFlow = string.Empty;
                // Clearing the filter blanks the status label directly instead of calling
                // setStatusLabel.
                toolStripStatusLabel.Text = string.Empty;
            }

            // Runs after the filter fields change, so the grid's row count checked below reflects
            // the new values.
            treeSelectedFiltering(false);

            if (dgvOperation.RowCount == 0)
            {
                // An empty grid appends the fixed message after any text already in the label, for
                // example a filter description followed by the notice.
                _NeoCommon.MessageID = "10201879";
                StringBuilder builder = new StringBuilder(toolStripStatusLabel.Text);
                builder.Append(_NeoCommon.GetFixedMessage());
                toolStripStatusLabel.Text = builder.ToString();
            }
        }

        #endregion

        #region "ファイル関連"

        /// <summary>
        /// 選択されたアイコンに応じて新規登録の設定画面を表示する
        /// </summary>
        /// <param name="iconType">アイコンタイプ</param>
        private void fileNew(Common.IconType iconType)
        {
            // Opens the "New" settings dialog that matches the clicked icon type. The JX or Zengin
            // variant is chosen from the currently selected protocol.
            Logging.DebugBegan();

            string scheduleProtocol = string.Empty;
            bool jx = false;
            bool zgn = false;

            try
            {
                // At most one of jx and zgn becomes true. If the protocol matches neither, both
                // stay false and the protocol-specific cases below open nothing.
                if (_NeoCommon.NeoSelectedProtocol.Equals(Common.Protocol.JXC.ToString()))
                {
                    jx = true;
                }
                else
                {
                    if (_NeoCommon.NeoSelectedProtocol.Equals(Common.Protocol.ZGN.ToString()))
                    {
                        zgn = true;
                    }
                }

                switch (iconType)
                {
                    // This case and the ZGN case open the user's basic settings whatever protocol
                    // is selected.
                    case Common.IconType.JX:
                        //JXフォルダー右クリックで「新規」を押した時
                        //「ユーザ基本設定」を開く
                        showUserJXClientSettings("New", _NeoCommon.NeoSelectedUser);
                        break;

                    // Send and receive folders open a dialog only when the selected protocol is
                    // JXC or ZGN.
                    case Common.IconType.SendFile:
                        //ユーザー配下の送信フォルダーで右クリック「新規」押した時
                        //プロトコル毎の送信設定を開く
                        if (jx)
                        {
                            showSendSettings("New", _NeoCommon.NeoSelectedUser, string.Empty);
                        }
                        else
                        {
                            if (zgn)
                            {
                                showZgnSendSettings("New", _NeoCommon.NeoSelectedUser, string.Empty);
                            }
                        }
                        break;

                    case Common.IconType.ReceiveFile:
                        //ユーザー配下の受信フォルダーで右クリック「新規」押した時
                        //プロトコル毎の受信設定を開く
                        if (jx)
                        {
                            showReceiveSettings("New", _NeoCommon.NeoSelectedUser, string.Empty);
                        }
                        else
                        {
                            if (zgn)
                            {
                                showZgnReceiveSettings("New", _NeoCommon.NeoSelectedUser, string.Empty);
                            }
                        }
                        break;

                    case Common.IconType.ZGN:
                        //全銀フォルダー右クリックで「新規」を押した時
                        //ユーザー基本設定を開く
                        showUserZGNClientSettings("New", _NeoCommon.NeoSelectedUser);
                        break;

                    case Common.IconType.Schedule:
                        //「新規」を押した時
                        //スケジュール設定を開く
                        if (this._NeoCommon.NeoParentFlowType == Common.FlowType.Wild)
                        {
                            scheduleProtocol = "None";
                        }
                        else
                        {
                            if (jx)
                            {
                                scheduleProtocol = Common.Protocol.JXC.ToString();
                            }
                            else
                            {
                                if (zgn)
                                {
                                    scheduleProtocol = Common.Protocol.ZGN.ToString();
                                }
                            }
                        }
                        // Schedules also get the selected file, flow and parent flow type, plus an
                        // empty last argument for the new entry.
                        showScheduleSettings("New", scheduleProtocol, _NeoCommon.NeoSelectedUser, _NeoCommon.NeoSelectedFile, _NeoCommon.NeoSelectedFlow, _NeoCommon.NeoParentFlowType, string.Empty);
                        break;

                    case Common.IconType.FileMonitor:
                        //「新規」を押した時
                        //ファイル監視定義基本設定を開く
                        if (this._NeoCommon.NeoParentFlowType == Common.FlowType.Wild)
                        {
                            scheduleProtocol = "None";
                        }
                        else
                        {
                            if (jx)
                            {
                                scheduleProtocol = Common.Protocol.JXC.ToString();
                            }
                            else
                            {
                                if (zgn)
                                {
                                    scheduleProtocol = Common.Protocol.ZGN.ToString();
                                }
                            }
                        }
                        showFileMonitorSettings("New", scheduleProtocol, _NeoCommon.NeoSelectedUser, _NeoCommon.NeoSelectedFile, _NeoCommon.NeoSelectedFlow, _NeoCommon.NeoParentFlowType, string.Empty);
                        break;

                    // Every icon type not listed above, such as Root or FlowBox, opens the flow
                    // settings dialog with an empty flow name.
                    default:
                        showFlowSettings("New", string.Empty, _NeoCommon.NeoSelectedUser, string.Empty);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure while opening a dialog is only logged; no message is shown.
                Logging.DebugException(ex);
            }
        }

        #endregion

        #region "フロー実行"

        /// <summary>
        /// フロー実行を行う
        /// </summary>
        private void flowExecute(string messageID, Boolean isReExecute, string flow, String user, string file, string other, string protocol, string sendOrReceive)
        {
            // Validates the target with checkSchema, then builds a command line and starts
            // NeoAfp.exe hidden, without waiting for it. Example: a first run of flow F1 with no
            // extras gives the arguments ' -Starter gui -Flow "F1"  -Mode state'.
            Logging.DebugBegan();
            try
            {
                bool isFolder = true;
                // The choice between flow and file changes both the schema check type and the
                // arguments written below.
                if (string.IsNullOrEmpty(flow)) //フロー名が空白の場合はファイル名：フローではない
                {
                    isFolder = false;
                }

                // A failed schema check returns before anything is started.
                if (!checkSchema("Edit", isFolder ? SelectedType.Flow : SelectedType.File, string.Empty, user, file, flow))
                {
                    // スキーマチェック
                    return;
                }

                string aspNeoAfp = Common.GetAssembly("NeoAfp.exe");

                // The executable path is resolved through Common.GetAssembly.
                ProcessStartInfo pi = new ProcessStartInfo(aspNeoAfp);
                string startArg = string.Empty;

                if (!isReExecute)
                {
                    // A re-run uses the "guir" starter and adds -MessageId only when a message ID
                    // is supplied.
                    startArg += " -Starter gui ";
                }
                else
                {
                    startArg += " -Starter guir ";
                    if (!string.IsNullOrEmpty(messageID))
                    {
                        startArg += string.Format("-{0} \"{1}\" ", "MessageId", messageID);
                    }
                }

                // A flow is addressed by its name alone. A file is addressed by user and file,
                // with protocol and direction added only when they are non-empty. User and File
                // are always written in this branch, even when empty.
                if (!string.IsNullOrEmpty(flow))
                {
                    startArg += string.Format("-{0} \"{1}\" ", "Flow", flow);
                }
                else
                {
                    if (!string.IsNullOrEmpty(protocol))
                    {
                    startArg += string.Format("-{0} \"{1}\" ", "Protocol", protocol);
                    }
                    startArg += string.Format("-{0} \"{1}\" ", "User", user);
                    startArg += string.Format("-{0} \"{1}\" ", "File", file);
                    if (!string.IsNullOrEmpty(sendOrReceive))
                    {
                        startArg += string.Format("-{0} \"{1}\" ", "SendOrReceive", sendOrReceive);
                    }
                }

                if (isReExecute)
                {
                    // Re-runs also pass Clean off. For example, a re-run of file A for user U adds
                    // ' -Starter guir ', then the User and File pairs, then '-Clean "off" '.
                    startArg += string.Format("-{0} \"{1}\" ", "Clean", "off");
                }

                if (!string.IsNullOrEmpty(other))
                {
                    // other is appended exactly as given, so it must already carry its own spaces
                    // and dashes, as flowReExecute prepares it.
                    startArg += other;
                }

                // With UseShellExecute false and CreateNoWindow set, the executable is started
                // directly and no console window appears.
                pi.CreateNoWindow = true;
                pi.WindowStyle = ProcessWindowStyle.Hidden; //隠ぺい
                pi.UseShellExecute = false;

                // -Mode state is always the last argument, after any pass-through text.
                startArg += " -Mode state";

                pi.Arguments = startArg;

                // The process is started and left running; its exit is not awaited or checked
                // here.
                Process myProcess = System.Diagnostics.Process.Start(pi);
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);

                // Any failure, such as Process.Start throwing, records an error entry in the
                // operation log, resets the cursor and shows the fixed error message.
                _NeoLogger.OperationID = "10000031";
                _NeoLogger.OperationStatus = Logging.OperationStatusType.Error; // ×エラー
                _NeoLogger.OperationAppend(this.Text);

                this.Cursor = Cursors.Default;
                _NeoCommon.MessageID = "10000031";

                Common.ShowMessageError(_NeoCommon.GetFixedMessage(), this.Text);
            }
        }

        /// <summary>
        /// Re-runs a flow from two stored argument arrays. exnted1 can supply a leading value, and
        /// extend2 is split into named parameters that are passed to flowExecute with isReExecute
        /// set.
        /// </summary>
        private void flowReExecute(String[] exnted1, String[] extend2)
        {
            Logging.DebugBegan();

            bool flag = true;

            // flag stays true only when every entry of exnted1 is non-empty. An empty array leaves
            // it true.
            foreach (String str1 in exnted1)
            {
                if (String.IsNullOrEmpty(str1))
                {
                    flag = false;
                }
            }

            String startArg = String.Empty;
            String flow = String.Empty;
            String user = String.Empty;
            String file = String.Empty;
            String other = String.Empty;
            String protocol = String.Empty;
            String sendOrReceive = String.Empty;

            String messageID = String.Empty;

            // exnted1[1] is taken only when every entry is present and the first entry equals the
            // JXC protocol name.
            if (!String.IsNullOrEmpty(exnted1[0]))
            {
                messageID += exnted1[0];

                if (flag)
                {
                    if (messageID.Equals(Common.Protocol.JXC.ToString()))
                    {
                        startArg += exnted1[1];
                    }
                }
            }

            // Common.GetExtend2Paramaters turns extend2 into a list of items. Each item is checked
            // against the prefixes in order, and the first prefix found at position 0 decides its
            // target.
            ArrayList arrExtend1 = Common.GetExtend2Paramaters(extend2, true);
            try
            {
                for (int i = 0; i < arrExtend1.Count; i++)
                {
                    // The item text and its matched prefix are passed to Common.ReplaceString, and
                    // the result is appended to the target variable.
                    if (arrExtend1[i].ToString().IndexOf("-Flow ") == 0)
                    {
                        flow += Common.ReplaceString(arrExtend1[i].ToString(), "-Flow ");
                    }
                    else
                    {
                        if (arrExtend1[i].ToString().IndexOf("-File ") == 0)
                        {
                            file += Common.ReplaceString(arrExtend1[i].ToString(), "-File ");
                        }
                        else
                        {
                            // User, Protocol and Sendorreceive are matched without a leading dash.
                            // IndexOf here is case-sensitive, so the casing must match exactly.
                            if (arrExtend1[i].ToString().IndexOf("User ") == 0)
                            {
                                user += Common.ReplaceString(arrExtend1[i].ToString(), "User ");
                            }
                            else
                            {
                                if (arrExtend1[i].ToString().IndexOf("Protocol ") == 0)
                                {
                                    protocol += Common.ReplaceString(arrExtend1[i].ToString(), "Protocol ");
                                }
                                else
                                {
                                    if (arrExtend1[i].ToString().IndexOf("Sendorreceive ") == 0)
                                    {
                                        sendOrReceive += Common.ReplaceString(arrExtend1[i].ToString(), "Sendorreceive ");
                                    }
                                    else
                                    {
                                        // An item with no known prefix is kept as ' -' plus the
                                        // item. For example, "Retry 3" becomes " -Retry 3" in
                                        // other.
                                        other += String.Format(" -{0}", arrExtend1[i].ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A parsing failure is only logged, and the flow is still started with whatever
                // values were collected.
                Logging.DebugException(ex);
            }

            // startArg is passed in the messageID position, so it becomes the -MessageId value
            // when it is non-empty.
            flowExecute(startArg, true, flow, user, file, other, protocol, sendOrReceive);
        }
        #endregion

        /// <summary>
        /// 最後に選択されたメニューを取得
        /// </summary>
        /// <param name="enableMenuNames">有効になるメニュー名</param>
        /// <param name="nodeMenuName">比較メニュー名</param>
        /// <returns>最後に選択されたメニュー</returns>
        private string getEnableMenuName(string enableMenuNames, string nodeMenuName)
        {
            // Returns the text to append for one menu name. It starts with a comma when the
            // accumulated list is non-empty, then adds the name unless the list already contains
            // it. Example: list "" with "Copy" gives "Copy"; list "Copy" with "Delete" gives
            // ",Delete".
            StringBuilder builder;
            builder = new StringBuilder();
            if (enableMenuNames.Length > 0)
            {
                builder.Append(",");
            }
            // The check is a substring search, so a name contained inside a longer name already in
            // the list counts as present.
            if (enableMenuNames.IndexOf(nodeMenuName) == -1)
            {
                builder.Append(nodeMenuName);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 選択されたメニューを取得
        /// </summary>
        /// <param name="nodeMenuNames">比較メニュー名</param>
        /// <param name="resourceType">有効になるメニュー名</param>
        /// <param name="transaction">Jx/Zgnの判定</param>
        /// <param name="enableMenuNames">選択されたメニュー</param>
        /// <returns>有効になるメニュー</returns>
        private StringBuilder getEnableMenuNames(string[] nodeMenuNames, ResourceType resourceType, string transaction, string enableMenuNames)
        {
            // Looks up each menu name in the given resource table and keeps the names whose entry
            // enables them for this transaction. The result is a comma-separated list.
            StringBuilder builder;
            string menu;
            string resource;
            builder = new StringBuilder();
            menu = string.Empty;
            foreach (string nodeMenuName in nodeMenuNames)
            {
                resource = getMenuResourceValue(resourceType, nodeMenuName);
                // The values "flow", "jx" and "zengin" enable a menu only for one transaction
                // type. Any other value is read as a boolean flag through Common.TryParseBool.
                switch (resource)
                {
                    case "flow":
                        // "flow" entries are kept only for the ZGN transaction.
                        if (transaction.Equals(Common.TransactionType.ZGN.ToString()))
                        {
                            builder.Append(getEnableMenuName(menu, nodeMenuName));
                        }
                        break;

                    case "jx":
                        if (transaction.Equals(Common.TransactionType.JX.ToString()))
                        {
                            builder.Append(getEnableMenuName(menu, nodeMenuName));
                        }
                        break;

                    case "zengin":
                        // "zengin" entries, like "jx" entries, are kept only for the JX
                        // transaction.
                        if (transaction.Equals(Common.TransactionType.JX.ToString()))
                        {
                            builder.Append(getEnableMenuName(menu, nodeMenuName));
                        }
                        break;

                    default:
                        if (Common.TryParseBool(resource))
                        {
                            builder.Append(getEnableMenuName(menu, nodeMenuName));
                        }
                        break;
                }
                // menu is refreshed after each name, so the next getEnableMenuName call sees the
                // names added so far. It drives both the comma and the duplicate check.
                menu = builder.ToString();
            }
            return builder;
        }
        #region "ライセンス制御関連"

        /// <summary>
        /// トレイアイコン、ロゴの表示仕様
        /// ライセンス状態確認振る舞い図　参照
        /// </summary>
        private void getLicense()
        {
            // Everything in the block below runs only when ReadSettingInformation returns true.
            // Otherwise the licence fields and the logo keep their previous values.
            _NeoLicense.SetLicenseProperty();
            if (_NeoLicense.ReadSettingInformation())
            {
                // フォーム無効化・ライセンス参照取得失敗の場合は処理を抜ける
                disableMenuAndToolAndContext();

                int basicDays;

                // Each call passes a different key and stores one licence value in a field that
                // getMenuLicenseValue and loadTreeView read later.
                _LicenseBasic = _NeoLicense.GetLicenseInformation(1, out basicDays);

                int jxDays;

                _LicenseJX = _NeoLicense.GetLicenseInformation(2, out jxDays);
                int zgnDays;
                _LicenseZgn = _NeoLicense.GetLicenseInformation(4, out zgnDays);

                int anyDays;
                _LicenseAny = _NeoLicense.GetLicenseInformation(8, out anyDays);

                string logoName = string.Empty;

                // The logo name is built from the basic, JX and Any licence values and the form
                // title.
                logoName += _NeoLicense.GetLicenseTypeName(_LicenseBasic, _LicenseJX, _LicenseAny, this.Text, true);

                // logo表示
                lblLogo.Visible = false;
                // The logo is hidden first and shown again only when the name is non-empty. An
                // empty name leaves it hidden.
                if (!string.IsNullOrEmpty(logoName))
                {
                    lblLogo.Text = logoName;
                    lblLogo.Visible = true;
                    lblLogo.BringToFront();
                }
            }
        }

        /// <summary>
        /// ライセンスをしらべて、有効になるメニュー名を取得
        /// </summary>
        /// <param name="nodeMenuNames">比較メニュー名</param>
        /// <param name="transaction">Jx/Zgnの判定</param>
        /// <returns>有効になるメニュー名</returns>
        private string getMenuLicenseValue(string[] nodeMenuNames, string transaction)
        {
            // Chooses which resource tables decide the enabled menus from the four licence values.
            // All 0 uses MenuProduct and all 1 uses MenuTrial. A mix uses one table per licence
            // whose value is 0 or 1, and MenuInvalidity when there is none. Example: basic 0, JX
            // 1, Zengin 2, Any 2 gives ',<basic names>,<JX names>'.
            Logging.DebugBegan();

            StringBuilder builder = new StringBuilder();

            // Here a single table fills the result, with no leading comma.
            if (_LicenseBasic == 0 && _LicenseJX == 0 && _LicenseZgn == 0 && _LicenseAny == 0)
            {
                // 全てのライセンスが空の場合
                builder.Append(getEnableMenuNames(nodeMenuNames, ResourceType.MenuProduct, transaction, builder.ToString()));
            }
            else
            {
                if (_LicenseBasic == 1 && _LicenseJX == 1 && _LicenseZgn == 1 && _LicenseAny == 1)
                {
                    // 全てのライセンスが体験中の場合
                    builder.Append(getEnableMenuNames(nodeMenuNames, ResourceType.MenuTrial, transaction, builder.ToString()));
                }
                else
                {
                    bool isAuthorized = false;

                    // In the mixed case each table's part is added after a comma, so the result
                    // starts with a comma.
                    if (_LicenseBasic == 0 || _LicenseBasic == 1)
                    {
                        // Basicライセンスが有効
                        isAuthorized = true;
                        builder.AppendFormat(",{0}", getEnableMenuNames(nodeMenuNames, ResourceType.MenuBasic, transaction, builder.ToString()));
                    }

                    if (_LicenseJX == 0 || _LicenseJX == 1)
                    {
                        // JXライセンスが有効
                        isAuthorized = true;
                        builder.AppendFormat(",{0}", getEnableMenuNames(nodeMenuNames, ResourceType.MenuJX, transaction, builder.ToString()));
                    }

                    if (_LicenseZgn == 0 || _LicenseZgn == 1)
                    {
                        // Zgnライセンスが有効
                        isAuthorized = true;
                        builder.AppendFormat(",{0}", getEnableMenuNames(nodeMenuNames, ResourceType.MenuZengin, transaction, builder.ToString()));
                    }

                    if (_LicenseAny == 0 || _LicenseAny == 1)
                    {
                        // Anyライセンスが有効
                        isAuthorized = true;
                        builder.AppendFormat(",{0}", getEnableMenuNames(nodeMenuNames, ResourceType.MenuAny, transaction, builder.ToString()));
                    }

                    // Reached only when every licence value is something other than 0 or 1.
                    if (!isAuthorized)
                    {
                        builder.AppendFormat(",{0}", getEnableMenuNames(nodeMenuNames, ResourceType.MenuInvalidity, transaction, builder.ToString()));
                    }
                }
            }

            return builder.ToString();
        }

        #endregion

        #region "メニュー取得関連"

        /// <summary>
        /// メニューを取得する
        /// </summary>
        /// <returns>メニュー文の取得</returns>
        private string getMenuNodeValue()
        {
            // Builds a resource key from the tree orientation and the selected icon type, then
            // returns the MenuNode resource entry for that key. Example: with the user tree item
            // checked and a SendFile icon, the key is "USendFile".
            Logging.DebugBegan();

            StringBuilder builder = new StringBuilder();
            StringBuilder menu = new StringBuilder();
            // The U prefix is used while the user tree menu item is checked, and the L prefix
            // otherwise. An icon type not listed in the active switch adds nothing.
            if (visibleTreeUserUToolStripMenuItem.Checked)
            {
                //ツリードラッグ：ユーザ
                switch (_NeoCommon.NeoSelectedIconType)
                {
                    case Common.IconType.Root:
                        builder.Append("URoot");
                        break;

                    case Common.IconType.JX:
                        builder.Append("UJX");
                        break;

                    case Common.IconType.ZGN:
                        builder.Append("UZgn");
                        break;

                    case Common.IconType.User:
                        builder.Append("UUser");
                        break;

                    case Common.IconType.SendFile:
                        builder.Append("USendFile");
                        break;

                    case Common.IconType.ReceiveBox:
                        builder.Append("UReceiveBox");
                        break;

                    case Common.IconType.ReceiveFile:
                        builder.Append("UReceiveFile");
                        break;
                }
            }
            else
            {
                //ツリードラッグ：ホスト
                switch (_NeoCommon.NeoSelectedIconType)
                {
                    case Common.IconType.Root:
                        builder.Append("LRoot");
                        break;

                    case Common.IconType.JX:
                        builder.Append("LJX");
                        break;

                    case Common.IconType.ZGN:
                        builder.Append("LZgn");
                        break;

                    case Common.IconType.User:
                        builder.Append("LUser");
                        break;

                    case Common.IconType.SendFileOfFlow:
                        builder.Append("LSendFileOfFlow");
                        break;

                    case Common.IconType.ReceiveFileOfFlow:
                        builder.Append("LFlowBox");
                        break;

                    case Common.IconType.FlowBox:
                        builder.Append("LReceiveFileOfFlow");
                        break;

                    case Common.IconType.NoUserOfFlow:
                        builder.Append("LNoUserOfFlow");
                        break;

                    case Common.IconType.NoFileOfFlow:
                        builder.Append("LNoFileOfFlow");
                        break;

                    case Common.IconType.Schedule:
                        builder.Append("LSchedule");
                        break;

                    case Common.IconType.FileMonitor:
                        builder.Append("LFileMonitor");
                        break;
                }
            }

            // IconType.None is in neither switch, so with no selection the key is just "None".
            if (_NeoCommon.NeoSelectedIconType == Common.IconType.None)
            {
                builder.Append("None");
            }

            menu.Append(getMenuResourceValue(ResourceType.MenuNode, builder.ToString()));

            return menu.ToString();
        }

        /// <summary>
        /// メニューを取得する
        /// </summary>
        /// <param name="resourceType">リソーセス</param>
        /// <param name="targetName">対象物の名前</param>
        /// <returns>メニューの種別を取得する</returns>
        private string getMenuResourceValue(ResourceType resourceType, string targetName)
        {
            // Maps the resource type to the base name of an embedded resource table and reads
            // targetName from that table in the running assembly.
            Logging.DebugBegan();

            StringBuilder resource = new StringBuilder();
            switch (resourceType)
            {
                case ResourceType.MenuProduct:
                    resource.Append("Neo.Resources.MenuProduct");
                    break;

                case ResourceType.MenuTrial:
                    resource.Append("Neo.Resources.MenuTrial");
                    break;

                case ResourceType.MenuBasic:
                    resource.Append("Neo.Resources.MenuBasic");
                    break;

                case ResourceType.MenuJX:
                    resource.Append("Neo.Resources.MenuJX");
                    break;

                case ResourceType.MenuZengin:
                    resource.Append("Neo.Resources.MenuZengin");
                    break;

                case ResourceType.MenuAny:
                    resource.Append("Neo.Resources.MenuAny");
                    break;

                case ResourceType.MenuInvalidity:
                    resource.Append("Neo.Resources.MenuInvalidity");
                    break;

                case ResourceType.MenuNode:
                    resource.Append("Neo.Resources.MenuNode");
                    break;
                // An unlisted type leaves the base name empty.
                default:
                    break;
            }

            // A new ResourceManager is created on each call, so nothing is cached here between
            // lookups.
            Assembly asm = Assembly.GetExecutingAssembly();
            ResourceManager rm = new ResourceManager(resource.ToString(), asm);
            // ResourceManager.GetString returns null when the table has no entry with this name.
            return rm.GetString(targetName);
 
        }

        #endregion

        #region "スケジュールリスト関連"

        /// <summary>
        /// システムスケジュールリスト上の選択行情報を取得
        /// </summary>
        /// <param name="index">スケジュールリストの行数</param>
        private void getNextScheduleListSelectedRow(int index)
        {
            // Copies the cells of one schedule-list row into the _Ns* fields. The two date columns
            // are converted to text first and then through TryParseDateTime.
            Logging.DebugBegan();
            try
            {
                _NsProtocolValue = Common.TryParseString(dgvScheduleList["nsProtocol", index].Value);
                _NsFlowValue = Common.TryParseString(dgvScheduleList["nsFlowName", index].Value);
                _NsUserValue = Common.TryParseString(dgvScheduleList["nsUser", index].Value);
                _NsFileValue = Common.TryParseString(dgvScheduleList["nsFile", index].Value);
                _NsScheduleValue = Common.TryParseString(dgvScheduleList["nsScheduleName", index].Value);
                _NsScheduleDateTimeValue = Common.TryParseDateTime(Common.TryParseString(dgvScheduleList["nsScheduleDateTime", index].Value));
                _NsStatusValue = Common.TryParseString(dgvScheduleList["nsStatusCode", index].Value);
                _NsPrevDateTimeValue = Common.TryParseDateTime(Common.TryParseString(dgvScheduleList["nsPrevDateTime", index].Value));
            }
            catch (Exception ex)
            {
                // An invalid index or column is only logged. Fields assigned before the failing
                // cell keep their new values, and the others keep their old ones.
                Logging.DebugException(ex);
            }
        }

        /// <summary>
        /// 送信ファイル/ファイル監視のプロトコル＋送受信区分を表示する
        /// </summary>
        /// <param name="iconType">アイコンタイプ</param>
        /// <returns>受信/送信区分</returns>
        private string getSendOrReceive(Common.IconType iconType)
        {
            // Only flow-level icons map to a direction. SendFileOfFlow gives "Send", FlowBox and
            // ReceiveFileOfFlow give "Receive", and every other type gives an empty string.
            string sendOrReceive = string.Empty;
            if (iconType == Common.IconType.SendFileOfFlow)
            {
                sendOrReceive = Common.SendOrReceive.Send.ToString();
            }
            else
            {
                if (iconType == Common.IconType.FlowBox || iconType == Common.IconType.ReceiveFileOfFlow)
                {
                    sendOrReceive = Common.SendOrReceive.Receive.ToString();
                }
            }
            return sendOrReceive;
        }
        #endregion

        #region "システム情報取得関連"

        /// <summary>
        /// starter=gui,starter=flowはそれぞれgui,flowを出力、
        /// そうでない場合はそのまま出力
        /// </summary>
        /// <param name="starter">starter</param>
        /// <param name="flowName">スタンダードフロー名</param>
        /// <returns>starter</returns>
        private string getStarterCode(string starter, string flowName)
        {
            // Normalises the starter. A blank starter with a flow name gives "Flow", and "gui" or
            // "command" with a flow name gives "flow". Without a flow name, both of those cases
            // give an empty string. Any other starter is returned as given, untrimmed. starter
            // must not be null because Trim is called on it.
            string starterCode = string.Empty;

            if (string.IsNullOrEmpty(starter.Trim()))
            {
                // 未入力の場合

                if (!string.IsNullOrEmpty(flowName))
                {
                    // スタンダードフロー名が（指定されている場合）
                    starterCode = "Flow";
                }
            }
            else
            {
                // The non-short-circuit | evaluates both comparisons. The result is the same
                // because both are plain string tests on the trimmed value, so " gui " also
                // matches.
                if (starter.Trim().Equals("gui") | starter.Trim().Equals("command"))
                {
                    // starter=guiの場合

                    if (!string.IsNullOrEmpty(flowName))
                    {
                        // スタンダードフロー名が（指定されている場合）
                        starterCode = "flow";
                    }
                }
                else
                {
                    // 上記以外

                    starterCode = starter;
                }
            }

            return starterCode;
        }

        /// <summary>
        /// システム情報を取得する
        /// </summary>
        private void getSystemSettings()
        {
            // Loads the system settings document first, then copies each setting into its form
            // field. Numbers and flags are parsed with the Common.TryParse helpers.
            Logging.DebugBegan();

            _NeoCommon.GetSystemSettingsDocument();

            {
                // The operation date is joined with a midnight time, so the field holds the start
                // of that day.
                _OperationDate = Common.TryParseDateTime(
                    string.Format("{0} {1}",Common.GetOperationDate(),"0:00:00.000"));

                _AppName = Common.GetNeoName();
                _VersionNumber = Common.GetSystemSettingsVersion();
                // Each value is read by its key name, and TryParseInt and TryParseBool do the
                // conversion.
                _LogStoragePeriod = Common.TryParseInt(Common.GetSystemSettings("LogStoragePeriod"));
                _FormWindowState = Common.TryParseInt(Common.GetSystemSettings("FormWindowState"));
                _DesktopLocationX = Common.TryParseInt(Common.GetSystemSettings("DesktopLocationX"));
                _DesktopLocationY = Common.TryParseInt(Common.GetSystemSettings("DesktopLocationY"));
                _FormSizeWidth = Common.TryParseInt(Common.GetSystemSettings("FormSizeWidth"));
                _FormSizeHeight = Common.TryParseInt(Common.GetSystemSettings("FormSizeHeight"));
                _TreeSizeWidth = Common.TryParseInt(Common.GetSystemSettings("TreeSizeWidth"));
                _TreeViewPattern = Common.GetSystemSettings("TreeViewPattern");
                // The keys spelled with "Pain" are read exactly as written. Changing that spelling
                // would read a different setting.
                _OperationLogPaneSizeHeight = Common.TryParseInt(Common.GetSystemSettings("OperationLogPainSizeHeight"));
                _SchedulePaneSizeHeight = Common.TryParseInt(Common.GetSystemSettings("SchedulePainSizeHeight"));
                _IsShowToolBar = Common.TryParseBool(Common.GetSystemSettings("IsShowToolBar"));
                _LogShowSelect = Common.GetSystemSettings("LogShowSelect");
                _ExecuteSuccess = Common.TryParseBool(Common.GetSystemSettings("ExecuteSuccess"));
                _ExecuteFailure = Common.TryParseBool(Common.GetSystemSettings("ExecuteFailure"));
                _ExecuteCancel = Common.TryParseBool(Common.GetSystemSettings("ExecuteCancel"));
                _OperationInfo = Common.TryParseBool(Common.GetSystemSettings("OperationInfo"));
                _OperationWarn = Common.TryParseBool(Common.GetSystemSettings("OperationWarn"));
                _OperationError = Common.TryParseBool(Common.GetSystemSettings("OperationError"));
                _OperationFatal = Common.TryParseBool(Common.GetSystemSettings("OperationFatal"));
                _ColorLogOddLine = Common.GetSystemSettings("ColorLogOddLine");
                _ColorLogEvenLine = Common.GetSystemSettings("ColorLogEvenLine");
                _ColorRetryOk = Common.GetSystemSettings("ColorRetryOk");
                _ColorRetryNg = Common.GetSystemSettings("ColorRetryNg");
                _ColorSelectRow = Common.GetSystemSettings("ColorSelectRow");

                _IsHiddenLogID = Common.TryParseBool(Common.GetSystemSettings("IsHiddenLogID"));
                // The hidden log ID list comes from its own helper rather than a single key.
                _HiddenLogIDs = Common.GetHiddenLogIDs();

                _LogPaneSort = Common.GetSystemSettings("LogPainSort");

                _OperationLogFolder = Common.GetSystemSettings("OutputOperationLogFolder");
                _ExecuteLogFolder = Common.GetSystemSettings("OutputExecuteLogFolder");
            }
        }

        /// <summary>
        /// 指定されたロググ情報からエレメント値を取得する
        /// </summary>
        /// <param name="xDoc">XDocument</param>
        /// <param name="elementName">エレメント名</param>
        /// <param name="whereName">検査語のエレメント名</param>
        /// <param name="whereValue">検査語の値</param>
        /// <returns>指定されたロググ情報から該当タグの値</returns>
        private string getExecuteLogElementValue(XDocument xDoc, string elementName, string whereName, string whereValue)
        {
            // Picks the Log elements under ExecuteLog whose whereName child equals whereValue and
            // sorts them by LogDateTime, newest first. It returns the elementName value of the
            // first one, or an empty string.
            Logging.DebugBegan();

            string elementValue;

            elementValue = string.Empty;

            try
            {
                IEnumerable<XElement> Log;
                // LogDateTime is compared as text. The newest entry comes first only when the
                // stored format sorts as text, such as a fixed-width timestamp with the year
                // first.
                Log = from x in xDoc.Element("ExecuteLog").Elements("Log")
                      where x.Element(whereName).Value.Equals(whereValue)
                      orderby x.Element("LogDateTime").Value descending
                      select x.Element(elementName);

                // The deferred query runs here. A Log without the whereName, elementName or
                // LogDateTime child throws NullReferenceException, and the catch turns that into
                // the empty default.
                foreach (XElement item in Log)
                {
                    elementValue = item.Value;
                    // Only the first, newest match is used.
                    break;
                }
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }

            return elementValue;
        }

        #endregion

        #region　"コンテキスト表示/非表示関連"

        /// <summary>
        /// 全てのコンテキストを非表示にする
        /// </summary>
        private void hiddenTreeContextMenu()
        {
            // Hides the context menus of both trees and every item inside them.
            Logging.DebugBegan();

            // ユーザーツリー
            neoTreeUser.NeoContextMenuVisible = false;                                  /*コンテキストメニュー*/
            {
                //"ユーザー"配下
                neoTreeUser.NewUserMenuVisible = false;                                 /*新規ユーザ登録*/
                neoTreeUser.NewSendFileMenuVisible = false;                             /*新規送信ファイル登録*/
                neoTreeUser.NewReceiveFileMenuVisible = false;                          /*新規受信ファイル登録*/
                neoTreeUser.EditSettingMenuVisible = false;                             /*設定*/
                neoTreeUser.EditCopyMenuVisible = false;                                /*コピー*/
                neoTreeUser.EditDeleteMenuVisible = false;                              /*削除*/
                neoTreeUser.ExecuteMenuVisible = false;                                 /*フロー実行*/
            }

            // AFPツリー
            neoTreeAfp.NeoContextMenuVisible = false;                                   /*コンテキストメニュー*/
            {
                //"フロー/ファイルBOX/条件BOX/スケジュール/ファイル監視"配下
                neoTreeAfp.NewFlowMenuVisible = false;                                  /*新規登録*/
                neoTreeAfp.EditSettingMenuVisible = false;                              /*設定*/
                neoTreeAfp.EditDeleteMenuVisible = false;                               /*削除*/
                neoTreeAfp.ExecuteMenuVisible = false;                                  /*フロー実行*/
                neoTreeAfp.FilterOnVisible = false;                                     /*フィルタリング*/
                neoTreeAfp.FilterOffVisible = false;                                    /*フィルタリング解除*/
            }
        }

        /// <summary>
        /// ツリー非選択のクリア
        /// </summary>
        private void isNotTreeSelect()
        {
            // Clears the shared selection in _NeoCommon and sets the icon type to None, which
            // getMenuNodeValue turns into the "None" menu key. NeoSelectedProtocol is not reset
            // here.
            Logging.DebugBegan();

            _NeoCommon.NeoSelectedUser = string.Empty;
            _NeoCommon.NeoSelectedFile = string.Empty;
            _NeoCommon.NeoSelectedFlow = string.Empty;

            _NeoCommon.NeoSelectedSchedule = string.Empty;
            _NeoCommon.NeoSelectedFileMonitor = string.Empty;

            _NeoCommon.NeoSelectedIconType = Common.IconType.None;
        }

        #endregion

        /// <summary>
        /// ツリーを読み込む
        /// </summary>
        private void loadTreeView()
        {
            Logging.DebugBegan();
            try
            {
                // readSettings runs before the trees are configured. _TreeViewPattern, tested by
                // the branch below, must be non-null because Equals is called on it.
                readSettings();

                // ツリー表示パターン"host"ならAFPツリーを左に、ユーザーツリーを右に配置
                if (_TreeViewPattern.Equals("host"))
                {
                    // AFPツリー：左
                    neoTreeAfp.NeoProtocol = string.Empty;
                    // Both branches assign the same values and differ only in which tree is
                    // repainted first. Filter properties are emptied so the trees show everything.
                    neoTreeAfp.NeoUser = string.Empty;
                    neoTreeAfp.NeoFlow = string.Empty;
                    neoTreeAfp.NeoSchedule = string.Empty;
                    neoTreeAfp.NeoFileMonitor = string.Empty;
                    neoTreeAfp.NeoRootTreeName = _AppName;
                    // The licence values are whatever getLicense last stored. The AFP tree also
                    // receives LicenseBasic.
                    neoTreeAfp.LicenseJX = _LicenseJX;
                    neoTreeAfp.LicenseZgn = _LicenseZgn;
                    neoTreeAfp.LicenseBasic = _LicenseBasic;
                    neoTreeAfp.RePaint(this);

                    // ユーザーツリー：右
                    neoTreeUser.NeoProtocol = string.Empty;
                    neoTreeUser.NeoUser = string.Empty;
                    neoTreeUser.NeoFile = string.Empty;
                    neoTreeUser.NeoSendOrReceive = string.Empty;
                    // The user tree is given _DsUser and _DsFile before RePaint is called.
                    neoTreeUser.DstUser = _DsUser;
                    neoTreeUser.DstFile = _DsFile;
                    neoTreeUser.NeoRootTreeName = _AppName;
                    neoTreeUser.LicenseJX = _LicenseJX;
                    neoTreeUser.LicenseZgn = _LicenseZgn;
                    neoTreeUser.RePaint(this);
                }
                else
                {
                    // ユーザーツリー：左
                    neoTreeUser.NeoProtocol = string.Empty;
                    neoTreeUser.NeoUser = string.Empty;
                    neoTreeUser.NeoFile = string.Empty;
                    neoTreeUser.NeoSendOrReceive = string.Empty;
                    neoTreeUser.DstUser = _DsUser;
                    neoTreeUser.DstFile = _DsFile;
                    neoTreeUser.NeoRootTreeName = _AppName;
                    neoTreeUser.LicenseJX = _LicenseJX;
                    neoTreeUser.LicenseZgn = _LicenseZgn;
                    neoTreeUser.RePaint(this);

                    // AFPツリー：右
                    neoTreeAfp.NeoProtocol = string.Empty;
                    neoTreeAfp.NeoUser = string.Empty;
                    neoTreeAfp.NeoFlow = string.Empty;
                    neoTreeAfp.NeoSchedule = string.Empty;
                    neoTreeAfp.NeoFileMonitor = string.Empty;
                    neoTreeAfp.NeoRootTreeName = _AppName;
                    neoTreeAfp.LicenseJX = _LicenseJX;
                    neoTreeAfp.LicenseZgn = _LicenseZgn;
                    neoTreeAfp.LicenseBasic = _LicenseBasic;
                    neoTreeAfp.RePaint(this);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, which can leave one tree repainted and the other not.
                Logging.DebugException(ex);
            }
        }

        #region "ログ表示制御関連"

        /// <summary>
        /// 収集した要素を登録する
        /// </summary>
        /// <param name="onInfo">情報</param>
        /// <param name="onWarn">警告</param>
        /// <param name="onError">エラー</param>
        /// <param name="onFatal">致命的なエラー</param>
        /// <param name="onSuccess">成功</param>
        /// <param name="onFailure">失敗</param>
        /// <param name="onCancel">取消</param>
        private void logsToSelectedLogs(bool onInfo, bool onWarn, bool onError, bool onFatal, bool onSuccess, bool onFailure, bool onCancel)
        {
            // Rebuilds _NeoCommon.SelectedLogs from the enabled log levels. createSelectedLogs is
            // called once per enabled level with the current sort orders _FirstOrder and
            // _SecondOrder.
            Logging.DebugBegan();

            // Reset to an empty sequence before any enabled level is processed. When every flag is
            // false, it stays empty.
            _NeoCommon.SelectedLogs = XElement.EmptySequence;

            // 操作ログ
            if (onInfo)
            {
                // The four operation-log levels are handled first, then the three execution
                // results, always in this order.
                createSelectedLogs("Info", _FirstOrder, _SecondOrder);
            }

            if (onWarn)
            {
                createSelectedLogs("Warn", _FirstOrder, _SecondOrder);
            }

            if (onError)
            {
                createSelectedLogs("Error", _FirstOrder, _SecondOrder);
            }

            if (onFatal)
            {
                createSelectedLogs("Fatal", _FirstOrder, _SecondOrder);
            }

            // 実行ログ
            if (onSuccess)
            {
                createSelectedLogs("Success", _FirstOrder, _SecondOrder);
            }

            if (onFailure)
            {
                createSelectedLogs("Failure", _FirstOrder, _SecondOrder);
            }

            if (onCancel)
            {
                createSelectedLogs("Cancel", _FirstOrder, _SecondOrder);
            }
        }

        #endregion

        #region "メンテナンス関連"

        /// <summary>
        /// ファイルを編集情報からロックを解除します。
        /// </summary>
        private void maintentanceCancel()
        {
            // Calls FileMaintenanceBiz.Save with the stored maintenance fields to release the edit
            // lock, then shows one error box for each returned error.
            Logging.DebugBegan();

            FileMaintenanceBiz business;
            business = new FileMaintenanceBiz();

            try
            {
                // The current list is cleared and then replaced by the list that Save returns.
                _ErrorInfoList.Clear();
                _ErrorInfoList = business.Save(_FMEntity, _MaintentanceUser, _MaintenanceReceveDataFile, _MaintenanceInputDataFile, _MaintenanceProtocol);

                // エラー内容のチェック
                for (int count = 0; count < _ErrorInfoList.Count; count++)
                {
                    // Each error is shown in turn in its own modal box. An exception from Save is
                    // only logged.
                    Common.ShowMessageError((string)_ErrorInfoList[count].ErrorMessage, this.Text); //メンテナンス解除失敗
                }
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
            finally
            {
                if (business != null)
                {
                    // Setting the local to null only drops the reference; nothing is disposed
                    // here.
                    business = null;
                }
            }
        }

        #endregion
    }
}
