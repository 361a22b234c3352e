/*
 * Keeps flow definitions, file-maintenance entries and last-run results in XML files under
 * Common.GetNeoRoot, and provides a dialog for editing one flow. StaticData.Prepare creates the
 * settings, data and history folders. ApplicationFlowBiz reads and rewrites the flow index
 * returned by AfpDa.CheckIndex. FileMaintenanceBiz merges the JX and ZGN Maintenance.xml files
 * into the table of a FileMaintenanceEntity and removes entries from them. ResultStatus filters
 * the execution elements of RecentResult.xml by flow name. Every change loads the whole document,
 * edits it in memory and saves it whole.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Privano.Neo.Afp.DataAccess;
using Privano.Neo.Base.BusinessLogics.Entities;
using Privano.Neo.Gui;

namespace Privano.Neo.Afp.DataAccess
{
    /// <summary>
    /// 設定・データのフォルダ(Settings\JX・ZGN・Afp・Schedule・FileMonitor、Data\JX・ZGN、History)を用意する
    /// </summary>
    public static class StaticData
    {
        public static void Prepare()
        {
            // Creates one settings subfolder each for JX, ZGN, AFP, schedule and file monitor;
            // Directory.CreateDirectory also creates missing parents and does nothing for a folder
            // that already exists, so Prepare can run any number of times.
            foreach (string folder in new[] { Common.FolderJX, Common.FolderZengin, Common.FolderAFP, Common.FolderSchedule, Common.FolderFileMonitor })
            {
                Directory.CreateDirectory(Path.Combine(Common.GetNeoRoot(), Common.FolderSettings, folder));
            }
            // Only JX and ZGN get a Data folder, which matches the two Maintenance.xml locations
            // that FileMaintenanceBiz.GetPath builds.
            Directory.CreateDirectory(Path.Combine(Common.GetNeoRoot(), "Data", Common.FolderJX));
            Directory.CreateDirectory(Path.Combine(Common.GetNeoRoot(), "Data", Common.FolderZengin));
            Directory.CreateDirectory(Path.Combine(Common.GetNeoRoot(), "History"));
        }
    }
}

namespace Privano.Neo.Afp.Biz
{
    /// <summary>
    /// フロー(フロー索引 Settings\Afp\Index.xml の Setting: Name・User・Type・Protocol)
    /// </summary>
    public class ApplicationFlowBiz
    {
        /// <summary>
        /// フローの設定を検査する(索引に無い、または Type が読めない場合はエラー)
        /// </summary>
        public ErrorList Edit(string protocol, string flow, bool isCheck)
        {
            ErrorList errors = new ErrorList();
            XElement setting = Find(flow);
            ApplicationFlowTypes type;
            // A missing setting, a missing Type element (the cast gives null) or an unknown name
            // fails, so Type "Foo" yields one error; Enum.TryParse is case-sensitive here and also
            // accepts numeric strings such as "5".
            if (setting == null || !Enum.TryParse((string)setting.Element("Type"), out type))
            {
                errors.Add(new ErrorInfo(flow, string.Format("フロー {0} の設定が読めません。", flow)));
            }
            return errors;
        }

        /// <summary>
        /// Copy checks the source flow exactly as Edit does, so copying a flow that is not in the
        /// index reports an error.
        /// </summary>
        public ErrorList Copy(string protocol, string flow, bool isCheck)
        {
            return Edit(protocol, flow, isCheck);
        }

        /// <summary>
        /// 利用者のボックスのフローを検査する(利用者の設定が無い場合はエラー)
        /// </summary>
        public ErrorList Edit(string protocol, string user, string sendOrReceive)
        {
            ErrorList errors = new ErrorList();
            // The check is only that the user's settings file exists at Settings.GetPath; an empty
            // list means the user is registered.
            if (!File.Exists(Settings.GetPath(protocol, user)))
            {
                errors.Add(new ErrorInfo(user, string.Format("利用者 {0} は登録されていません。", user)));
            }
            return errors;
        }

        public XElement Find(string flow)
        {
            // Names are compared exactly and case-sensitively; when several Setting elements share
            // a name the first in document order is returned, and null is returned when none
            // matches.
            return new AfpDa().CheckIndex().Root.Elements("Setting").FirstOrDefault(s => (string)s.Element("Name") == flow);
        }

        /// <summary>
        /// フローを登録する(oldName の設定を置き換える)
        /// </summary>
        public void Save(string oldName, string name, string user, string type, string protocol)
        {
            XDocument index = new AfpDa().CheckIndex();
            // Removing every entry named oldName before appending makes Save both insert and
            // rename: Save("A", "B", ...) drops A's entry and adds a B entry at the end, while an
            // oldName that is absent removes nothing and only appends.
            index.Root.Elements("Setting").Where(s => (string)s.Element("Name") == oldName).Remove();
            index.Root.Add(new XElement("Setting", new XElement("Name", name), new XElement("User", user), new XElement("Type", type), new XElement("Protocol", protocol)));
            // The index folder may not exist before the first save, so it is created first.
            Directory.CreateDirectory(Path.GetDirectoryName(AfpDa.IndexPath));
            index.Save(AfpDa.IndexPath);
        }

        public void Delete(string flow)
        {
            XDocument index = new AfpDa().CheckIndex();
            index.Root.Elements("Setting").Where(s => (string)s.Element("Name") == flow).Remove();
            // A name with no entry still rewrites the index, unchanged.
            index.Save(AfpDa.IndexPath);
        }
    }

    /// <summary>
    /// ファイルメンテナンス: Data\JX・Data\ZGN の Maintenance.xml(FileMaintenance/File: Status・SendOrReceiveType・
    /// ReceivedDateTime・User・Flow・File・InputDataFileName・ReceiveDataFileName)
    /// </summary>
    public class FileMaintenanceBiz
    {
        public static string GetPath(string protocol)
        {
            // Any protocol string other than the ZGN name, null included, maps to the JX data
            // folder, so "JXC" gives Data\<Common.FolderJX>\Maintenance.xml.
            return Path.Combine(Common.GetNeoRoot(), "Data", protocol == Common.Protocol.ZGN.ToString() ? Common.FolderZengin : Common.FolderJX, "Maintenance.xml");
        }

        public Entity Edit()
        {
            FileMaintenanceEntity entity = new FileMaintenanceEntity();
            // The table was created with its columns by the FileMaintenanceEntity constructor,
            // under the name given by FileMainttenanceListDataMember.
            DataTable table = entity.FileMaintenanceListData.Tables[entity.FileMainttenanceListDataMember];
            foreach (Common.Protocol protocol in new[] { Common.Protocol.JXC, Common.Protocol.ZGN })
            {
                // A protocol without a Maintenance.xml contributes no rows and raises no error.
                if (!File.Exists(GetPath(protocol.ToString())))
                {
                    continue;
                }
                foreach (XElement file in XDocument.Load(GetPath(protocol.ToString())).Root.Elements("File"))
                {
                    DataRow row = table.NewRow();
                    // Only child elements whose local name matches a column are copied, so unknown
                    // elements are ignored and missing ones leave the column as DBNull.
                    foreach (XElement value in file.Elements().Where(v => table.Columns.Contains(v.Name.LocalName)))
                    {
                        row[value.Name.LocalName] = value.Value;
                    }
                    // Protocol and ProtocolName are set after the element copy, so they override
                    // same-named elements in the file; rows are ordered JX first, then ZGN.
                    row["Protocol"] = protocol.ToString();
                    row["ProtocolName"] = Common.GetProtocolName(protocol);
                    table.Rows.Add(row);
                }
            }
            return entity;
        }

        /// <summary>
        /// 障害・未処理のファイルのメンテナンスを取り消す(一覧から外す)
        /// </summary>
        public ErrorList Save(FileMaintenanceEntity entity, string user, string receiveDataFile, string inputDataFile, string protocol)
        {
            ErrorList errors = new ErrorList();
            string path = GetPath(protocol);
            // When the file is missing an empty document is used, so no target is found and an
            // error is returned without writing anything.
            XDocument document = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("FileMaintenance"));
            // An entry matches only if user, receive file and input file all match and its status
            // is Trouble or UnProcess; entries in any other status are never removed here.
            var targets = document.Root.Elements("File").Where(f => (string)f.Element("User") == user && (string)f.Element("ReceiveDataFileName") == receiveDataFile
                && (string)f.Element("InputDataFileName") == inputDataFile && ((string)f.Element("Status") == entity.AfpFmtTrouble || (string)f.Element("Status") == entity.AfpFmtUnProcess)).ToList();
            if (targets.Count == 0)
            {
                errors.Add(new ErrorInfo(user, string.Format("{0} のメンテナンスを取り消せません。", receiveDataFile)));
                return errors;
            }
            // The matches are listed before removal so the lazy query is not enumerated while
            // elements are being removed; every duplicate match is removed.
            targets.ForEach(f => f.Remove());
            document.Save(path);
            return errors;
        }
    }
}

namespace Privano.Neo.Afp.UI
{
    /// <summary>
    /// フローの設定(名前・利用者・種類・プロトコル)
    /// </summary>
    public class frmSettings : frmSettingBase
    {
        /// <summary>
        /// mode is compared with the Common.ActionMode.Edit name; flow is the name the form was
        /// opened for and becomes oldName when an edit is saved.
        /// </summary>
        private readonly string mode, flow;
        private readonly TextBox txtName, txtUser;
        private readonly ComboBox cmbType, cmbProtocol;

        public frmSettings(string mode, string protocol, string flow)
        {
            this.mode = mode;
            this.flow = flow;
            Text = "フロー設定";
            txtName = AddField<TextBox>("txtName", "フロー");
            txtUser = AddField<TextBox>("txtUser", "利用者");
            cmbType = AddField<ComboBox>("cmbType", "種類");
            cmbProtocol = AddField<ComboBox>("cmbProtocol", "プロトコル");
            cmbType.DropDownStyle = cmbProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            // The Unknown member is left out, so this form cannot choose that type.
            cmbType.Items.AddRange(Enum.GetNames(typeof(ApplicationFlowTypes)).Where(n => n != ApplicationFlowTypes.Unknown.ToString()).ToArray());
            // The empty first entry allows a flow with no protocol.
            cmbProtocol.Items.AddRange(new object[] { string.Empty, Common.Protocol.JXC.ToString(), Common.Protocol.ZGN.ToString() });
            // The lookup runs in every mode, so a copy pre-fills user, type and protocol from the
            // source flow while its name starts blank.
            XElement setting = new Biz.ApplicationFlowBiz().Find(flow);
            txtName.Text = mode == Common.ActionMode.Edit.ToString() ? flow : string.Empty;
            txtName.ReadOnly = mode == Common.ActionMode.Edit.ToString();
            txtUser.Text = setting == null ? string.Empty : (string)setting.Element("User");
            cmbType.SelectedItem = setting == null ? ApplicationFlowTypes.WithoutTransmission.ToString() : (string)setting.Element("Type");
            // ?? binds tighter than ?:, so a new flow with no protocol argument, or a stored flow
            // without a Protocol element, selects the empty entry.
            cmbProtocol.SelectedItem = setting == null ? protocol ?? string.Empty : (string)setting.Element("Protocol") ?? string.Empty;
        }

        public string EditedName { get; private set; }
        public string EditedUser { get; private set; }
        public string EditedProtocol { get; private set; }

        protected override bool Save()
        {
            string name = txtName.Text.Trim();
            if (!Common.IsNameCorrectPattern(name))
            {
                return Fail("フロー名が正しくありません。");
            }
            var biz = new Biz.ApplicationFlowBiz();
            // The duplicate check is skipped in Edit mode, where the name is read-only and would
            // find its own entry.
            if (mode != Common.ActionMode.Edit.ToString() && biz.Find(name) != null)
            {
                return Fail("フローは既に登録されています。");
            }
            EditedName = name;
            EditedUser = txtUser.Text.Trim();
            EditedProtocol = (string)cmbProtocol.SelectedItem;
            // In Edit mode the entry is replaced under the original name; otherwise the new name
            // is both old and new, and the duplicate check above guarantees no entry of that name
            // exists.
            biz.Save(mode == Common.ActionMode.Edit.ToString() ? flow : name, name, EditedUser, (string)cmbType.SelectedItem, EditedProtocol);
            // Logs message 20401025 with the Flow transaction type and the saved name.
            Logging.Put(Logging.OperationStatusType.Information, "20401025", Common.TransactionType.Flow.ToString(), name);
            return true;
        }
    }
}

namespace Privano.Neo.Gui
{
    /// <summary>
    /// Adds one table to the inherited baseData set, with columns named after the Maintenance.xml
    /// child elements plus Protocol and ProtocolName, which FileMaintenanceBiz.Edit fills itself.
    /// </summary>
    public class FileMaintenanceEntity : Entity
    {
        public FileMaintenanceEntity()
        {
            DataTable table = baseData.Tables.Add(FileMainttenanceListDataMember);
            // Columns are added without a type, so each holds strings.
            foreach (string column in new[] { "Status", "SendOrReceiveType", "ReceivedDateTime", "ProtocolName", "User", "Flow", "File", "InputDataFileName", "ReceiveDataFileName", "Protocol" })
            {
                table.Columns.Add(column);
            }
        }

        /// <summary>
        /// Returns baseData itself, so rows added through it belong to the entity.
        /// </summary>
        public DataSet FileMaintenanceListData { get { return baseData; } }
        public string FileMainttenanceListDataMember { get { return "ReturnReceiveInformation"; } }

        /// <summary>
        /// 障害の状態
        /// </summary>
        public string AfpFmtTrouble { get { return "Trouble"; } }

        /// <summary>
        /// 未処理の状態
        /// </summary>
        public string AfpFmtUnProcess { get { return "UnProcess"; } }
    }

    public static class StaticHelper
    {
        /// <summary>
        /// Reloading only recreates the folders through StaticData.Prepare.
        /// </summary>
        public static void Reload()
        {
            StaticData.Prepare();
        }
    }

    /// <summary>
    /// フローの最新の実行結果 History\RecentResult.xml(Result の定義: ApplicationFlows/Execution の属性 Name・ExitCode・RelationID)
    /// </summary>
    public class ResultStatus : IDisposable
    {
        /// <summary>
        /// Built on each access from the root, Common.FolderHistory and Result.FN_RR.
        /// </summary>
        public static string FilePath
        {
            get { return Path.Combine(Common.GetNeoRoot(), Common.FolderHistory, Result.FN_RR); }
        }

        private static XDocument load()
        {
            // A missing file yields an empty root named Result.XE_ROT, so readers see no results
            // rather than an exception.
            return File.Exists(FilePath) ? XDocument.Load(FilePath) : new XDocument(new XElement(Result.XE_ROT));
        }

        public XDocument Read(string name)
        {
            // Returns a new document that holds only the named flow's execution elements, in file
            // order, under the same root name; GetExitCode and GetRelationID take this output.
            return new XDocument(new XElement(Result.XE_ROT, load().Root.Elements(Result.XE_EXC).Where(r => (string)r.Attribute(Result.XA_NAM) == name)));
        }

        /// <summary>
        /// 終了コード。結果が無ければ 0
        /// </summary>
        public int GetExitCode(XDocument result)
        {
            // LastOrDefault picks the last execution in document order; with none, null goes to
            // Common.TryParseInt.
            return Common.TryParseInt((string)result.Root.Elements(Result.XE_EXC).Select(r => r.Attribute(Result.XA_ECD)).LastOrDefault());
        }

        public string GetRelationID(XDocument result)
        {
            // No execution, or one without the attribute, gives an empty string.
            return (string)result.Root.Elements(Result.XE_EXC).Select(r => r.Attribute(Result.XA_RID)).LastOrDefault() ?? string.Empty;
        }

        public void Delete(string name)
        {
            // Without a results file there is nothing to delete and no file is created.
            if (File.Exists(FilePath))
            {
                XDocument document = load();
                document.Root.Elements(Result.XE_EXC).Where(r => (string)r.Attribute(Result.XA_NAM) == name).Remove();
                document.Save(FilePath);
            }
        }

        /// <summary>
        /// 利用者のボックス(名前は利用者名 + BOX)の結果を消す
        /// </summary>
        public void Delete(string user, string box)
        {
            // Only the box is upper-cased before it is appended: user "abc" with box "box" deletes
            // the results named "abcBOX".
            Delete(user + box.ToUpper());
        }

        /// <summary>
        /// Does nothing, so instances can be used in using blocks.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
