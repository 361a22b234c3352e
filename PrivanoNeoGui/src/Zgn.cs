/*
 * Adapts ZGN user settings to the GUI. TreePane.Edit returns one DataSet with the user and file
 * lists. The *Setting classes return either a schema check result or the loaded setting document,
 * depending on isCheck. The form classes set Mode, User and File on shared base forms fixed to the
 * ZGN protocol, and frmExecutionBegin builds the command line that starts the ZGN program.
 */
using System.Data;
using System.Xml.Linq;
using Privano.Neo.Base.BusinessLogics.Entities;
using Privano.Neo.Gui;

namespace Privano.Neo.Zgn.Biz
{
    /// <summary>
    /// 全銀の利用者設定(XDocument)を持つエンティティ
    /// </summary>
    public class SettingEntity : Entity
    {
        private readonly XDocument source;

        public SettingEntity(XDocument source)
        {
            this.source = source;
        }

        public override object GetSource()
        {
            return source;
        }
    }

    /// <summary>
    /// ツリーペインの全銀利用者・ファイル一覧
    /// </summary>
    public class TreePane
    {
        public Entity Edit()
        {
            DataSet users = Settings.CreateUserList();
            DataSet files = Settings.CreateFileList();
            ErrorList errors = new ErrorList();
            new Settings().ReadAllUser(users, files, ref errors);
            // Merge brings the file tables into the user DataSet, so the one Entity holds both
            // lists.
            users.Merge(files);
            return new Entity(users);
        }
    }

    /// <summary>
    /// 全銀の利用者設定。isCheck が true なら形式の検査結果(ErrorList)、false なら設定(SettingEntity)
    /// </summary>
    public class UserSetting
    {
        public dynamic Edit(string user, bool isCheck)
        {
            return Read(user, isCheck);
        }

        public dynamic Copy(string user, bool isCheck)
        {
            return Read(user, isCheck);
        }

        /// <summary>
        /// Edit and Copy of every ZGN setting class end here. When isCheck is true, the caller gets
        /// the ErrorList filled by the schema check; otherwise it gets a SettingEntity around the
        /// user's loaded document.
        /// </summary>
        internal static dynamic Read(string user, bool isCheck)
        {
            if (isCheck)
            {
                ErrorList errors = new ErrorList();
                new Settings().CheckXmlSchema(user, ref errors);
                return errors;
            }
            return new SettingEntity(Settings.Load(Common.Protocol.ZGN.ToString(), user));
        }
    }

    public class SendFileSetting
    {
        public dynamic Edit(string user, string file, bool isCheck)
        {
            // Passes only the user, so the result covers the user's whole setting document, the
            // same as UserSetting.Read.
            return UserSetting.Read(user, isCheck);
        }

        public dynamic Copy(string user, string file, bool isCheck)
        {
            return UserSetting.Read(user, isCheck);
        }
    }

    public class ReceiveFileSetting
    {
        public dynamic Edit(string user, string file, bool isCheck)
        {
            return UserSetting.Read(user, isCheck);
        }

        public dynamic Copy(string user, string file, bool isCheck)
        {
            return UserSetting.Read(user, isCheck);
        }
    }
}

namespace Privano.Neo.Zgn.UI
{
    public class frmUserSettings : frmUserSettingBase
    {
        /// <summary>
        /// The protocol is fixed to ZGN by the base constructor; Mode and User are set only after
        /// it has run.
        /// </summary>
        public frmUserSettings(string mode, string user, Logging logging, Entity entity) : base(Common.Protocol.ZGN.ToString())
        {
            Mode = mode;
            User = user;
        }
    }

    public class frmSendFileSettings : frmFileSettingBase
    {
        public frmSendFileSettings(string mode, string user, string file, Logging logging, Entity entity) : base(Common.Protocol.ZGN.ToString(), Common.SendOrReceive.Send.ToString())
        {
            Mode = mode;
            User = user;
            File = file;
        }
    }

    public class frmReceiveFileSettings : frmFileSettingBase
    {
        public frmReceiveFileSettings(string mode, string user, string file, Logging logging, Entity entity) : base(Common.Protocol.ZGN.ToString(), Common.SendOrReceive.Receive.ToString())
        {
            Mode = mode;
            User = user;
            File = file;
        }
    }

    /// <summary>
    /// 全銀の再実行の開始確認: OK で全銀クライアントを起動する
    /// </summary>
    public class frmExecutionBegin : frmReExecutionBegin
    {
        public string User { get; set; }
        public string File { get; set; }
        public string CycleNo { get; set; }
        public string DataFileName { get; set; }
        public string SendOrReceive { get; set; }
        public bool IsCycleControl { get; set; }

        protected override string GetProgram()
        {
            return Common.ZgnExeName;
        }

        protected override string GetArguments()
        {
            // With User u1, File f1, SendOrReceive Send and DataFileName d.dat this gives -Starter
            // guir -User "u1" -File "f1" -SendOrReceive Send -DataFile "d.dat". SendOrReceive is
            // not quoted.
            string arguments = string.Format("-Starter guir -User \"{0}\" -File \"{1}\" -SendOrReceive {2} -DataFile \"{3}\"", User, File, SendOrReceive, DataFileName);
            // CycleNo is added only under cycle control and without quotes, for example " -CycleNo
            // 3".
            return IsCycleControl ? arguments + " -CycleNo " + CycleNo : arguments;
        }
    }
}
