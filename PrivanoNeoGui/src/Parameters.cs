/*
 * Turns command-line arguments into typed GUI start-up settings and validates them. Analyze reads
 * args as alternating option names and values into a dictionary. SetOptionsValue then converts
 * each entry into the Mode, EditMode, SendOrReceive, User and File properties. CheckValues,
 * CheckCombination, CheckExist and CheckLicense read only those properties, so they see the
 * constructor defaults unless Analyze has run first; HasHelpOption works on args alone. Failures
 * follow one pattern: putError logs the message ID, getMessage builds the text through Common, and
 * a CommandException with that ID and a GuiExitCodes value is thrown.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Privano.Neo.Gui
{
    public class Parameters
    {
        /// <summary>
        /// Setters are private and only SetOptionsValue assigns them; undefine or an empty string
        /// marks an option that was not given, which CheckValues and CheckCombination test for.
        /// </summary>
        public ModeValues Mode { get; private set; }
        public EditModeType EditMode { get; private set; }
        public TransmitType SendOrReceive { get; private set; }
        public string User { get; private set; }
        public string File { get; private set; }

        public Parameters()
        {
            // Every setting starts at its not-given marker, so Analyze with an empty args array
            // leaves them there and CheckValues then reports the missing Mode.
            Mode = ModeValues.undefine;
            SendOrReceive = TransmitType.undefine;
            EditMode = EditModeType.undefine;
            User = string.Empty;
            File = string.Empty;
            _options = null;
        }

        /// <summary>
        /// Maps an option name, spelled as in Options, to its raw value text. It is null until
        /// Analyze, which replaces it on each call; an option read but not yet followed by its
        /// value holds an empty string.
        /// </summary>
        private Dictionary<string, string> _options;
        //if help option then return true
        public bool HasHelpOption(string[] args)
        {
            Logging.DebugBegan();

            bool result = false;

            //analyze paramters
            foreach (string parameter in args)
            {
                //empty option '-' then skip
                if (parameter.Length > 1 && parameter.Substring(0, 1).Equals("-"))
                {
                    // Either "-?" or "-help" in any letter case ends the scan with true; other
                    // tokens are ignored, so help is found even in an argument list that Analyze
                    // would reject.
                    if (parameter.Substring(1).Equals("?"))
                    {
                        result = true;
                        break;
                    }

                    if (parameter.Substring(1).ToUpper().Equals("HELP"))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }
        //Options
        public void Analyze(Common cmn, string[] args)
        {
            Logging.DebugBegan();

            // A fresh dictionary per call, so duplicate detection covers only this args array.
            _options = new Dictionary<string, string>();

            string errMsg = string.Empty;
            string errCode = string.Empty;
            // Holds the option name waiting for its value; while empty, the next token must be an
            // option, otherwise it must be that option's value.
            string optionValue = string.Empty;
            string optionContain = string.Empty;

            //analyze paramters
            if (args.Length > 0)
            {
                // Example: {"-mode", "jxc", "-EditMode", "new"} stores Mode = "jxc" and EditMode =
                // "new", which SetOptionsValue turns into ModeValues.jxc and EditModeType.New.
                foreach (string parameter in args)
                {
                    if (optionValue.Equals(string.Empty))
                    {
                        //empty option '-' then exception
                        if (parameter.Length <= 1)
                        {
                            // A token of zero or one character where an option is expected, such
                            // as a lone "-", is a syntax error.
                            errCode = "20401001";
                            putError(errCode);
                            errMsg = getMessage(cmn, errCode);
                            throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                        }

                        if (parameter.Substring(0, 1).Equals("-"))
                        {
                            // Gets the enum spelling of the name, so "-MODE" and "-mode" both
                            // yield "Mode".
                            optionValue = checkOptionContains(parameter);

                            //if the option is Non-existent then exception
                            if (optionValue.Equals(string.Empty))
                            {
                                errCode = "20401022";
                                putError(errCode, parameter);
                                errMsg = getMessage(cmn, errCode, parameter);
                                throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                            }

                            //if exist option then exception
                            if (_options.Keys.Contains(optionValue))
                            {
                                // Because keys use the enum spelling, "-mode a -MODE b" is caught
                                // here as a repeated option.
                                errCode = "20401021";
                                putError(errCode);
                                errMsg = getMessage(cmn, errCode);
                                throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                            }

                            // The empty placeholder lets the duplicate check see the option at
                            // once and keeps a trailing option with no value in the dictionary.
                            _options.Add(optionValue, string.Empty);
                        }
                        else
                        {
                            // A word without '-' where an option is expected, such as a second
                            // value after one option, is rejected.
                            errCode = "20401001";
                            putError(errCode);
                            errMsg = getMessage(cmn, errCode);
                            throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                        }
                    }
                    else
                    {
                        //Check whether the option value is contains other option" -".
                        optionContain = checkOptionContains(parameter);

                        //if the option value is contains other option value then exception
                        if (!optionContain.Equals(string.Empty))
                        {
                            // A value that is itself an option name, as in "-user -file x", means
                            // the first option lacks its value.
                            errCode = "20401020";
                            putError(errCode, optionValue);
                            errMsg = getMessage(cmn, errCode, optionValue);
                            throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                        }

                        //update option value
                        _options.Remove(optionValue);
                        // Replaces the empty placeholder added when the option name was read.
                        _options.Add(optionValue, parameter);
                        // Clearing this makes the next token an option again. If args end while a
                        // name is pending, its empty placeholder remains and SetOptionsValue
                        // rejects it, e.g. a trailing "-user" gives 20401005 and a trailing
                        // "-mode" gives 20401002.
                        optionValue = string.Empty;
                    }
                }

                //Get dictionary option value 
                SetOptionsValue(cmn);
            }       
        }

        //set option values;
        private void SetOptionsValue(Common cmn)
        {
            Logging.DebugBegan();

            string errMsg = string.Empty;
            string errCode = string.Empty;
            // Each key is an Options name, so exactly one branch below handles it. The first bad
            // entry throws, and properties already set from earlier entries keep their new values.
            string optionValue = string.Empty;

            //get option value from dictionary
            foreach (string optionKey in _options.Keys)
            {
                //not exist option in dictionary then exception
                if (!_options.TryGetValue(optionKey, out optionValue))
                {
                    errCode = "20401001";
                    putError(errCode);
                    errMsg = getMessage(cmn, errCode);
                    throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                }

                //set value
                if (optionKey.ToLower().Equals(Options.Mode.ToString().ToLower()))
                {
                    // Values match by comparing lower-cased text with the lower-cased enum name,
                    // so "JXC" selects jxc; undefine is not among the choices, so it cannot be set
                    // from the command line. Only the Mode error passes the bad value into the
                    // message.
                    if (optionValue.ToLower().Equals(ModeValues.jxc.ToString().ToLower()))
                    {
                        Mode = ModeValues.jxc;
                    }
                    else if (optionValue.ToLower().Equals(ModeValues.zgn.ToString().ToLower()))
                    {
                        Mode = ModeValues.zgn;
                    }
                    else
                    {
                        errCode = "20401002";
                        putError(errCode, optionValue);
                        errMsg = getMessage(cmn, errCode, optionValue);
                        throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                    }
                }
                else if (optionKey.ToLower().Equals(Options.SendOrReceive.ToString().ToLower()))
                {
                    if (optionValue.ToLower().Equals(TransmitType.Send.ToString().ToLower()))
                    {
                        SendOrReceive = TransmitType.Send;
                    }
                    else if (optionValue.ToLower().Equals(TransmitType.Receive.ToString().ToLower()))
                    {
                        SendOrReceive = TransmitType.Receive;
                    }
                    else if (optionValue.ToLower().Equals(TransmitType.BoxReceive.ToString().ToLower()))
                    {
                        SendOrReceive = TransmitType.BoxReceive;
                    }
                    else
                    {
                        errCode = "20401003";
                        putError(errCode);
                        errMsg = getMessage(cmn, errCode);
                        throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                    }
                }
                else if (optionKey.ToLower().Equals(Options.EditMode.ToString().ToLower()))
                {
                    if (optionValue.ToLower().Equals(EditModeType.New.ToString().ToLower()))
                    {
                        EditMode = EditModeType.New;
                    }
                    else if (optionValue.ToLower().Equals(EditModeType.Edit.ToString().ToLower()))
                    {
                        EditMode = EditModeType.Edit;
                    }
                    else if (optionValue.ToLower().Equals(EditModeType.Copy.ToString().ToLower()))
                    {
                        EditMode = EditModeType.Copy;
                    }
                    else
                    {
                        errCode = "20401004";
                        putError(errCode);
                        errMsg = getMessage(cmn, errCode);
                        throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);

                    }
                }
                else if (optionKey.ToLower().Equals(Options.User.ToString().ToLower()))
                {
                    // User and File accept any non-empty text unchanged; an empty value reaches
                    // here only from an option left without a value at the end of args.
                    if (string.IsNullOrEmpty(optionValue))
                    {
                        errCode = "20401005";
                        putError(errCode);
                        errMsg = getMessage(cmn, errCode);
                        throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                    }

                    User = optionValue;
                }
                else if (optionKey.ToLower().Equals(Options.File.ToString().ToLower()))
                {
                    if (string.IsNullOrEmpty(optionValue))
                    {
                        errCode = "20401006";
                        putError(errCode);
                        errMsg = getMessage(cmn, errCode);
                        throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                    }

                    File = optionValue;
                }
            }
        }

        /// <summary>
        /// Asks License for the status of the licence tied to Mode and turns every status other
        /// than 0 or 1 into a CommandException. Only Mode is read, so with Mode still undefine
        /// licence 1 is checked.
        /// </summary>
        public void CheckLicense(Common cmn)
        {
            Logging.DebugBegan();

            string errMsg = string.Empty;
            string errCode = string.Empty;

            int licenseID = -1;

            try
            {
                License lic = new License();

                switch (Mode)
                {
                    case ModeValues.jxc: licenseID = 2; break;
                    case ModeValues.zgn: licenseID = 4; break;
                    default: licenseID = 1; break;
                }

                int yyyymmdd = 0;
                int result = lic.GetLicenseInformation(licenseID, out yyyymmdd);

                // Pads the date number to eight digits and splits it four, two, two, so 0 becomes
                // "0000/00/00"; the text is used only in the debug message below.
                string expires = yyyymmdd.ToString("00000000");
                expires = string.Format("{0}/{1}/{2}", expires.Substring(0, 4), expires.Substring(4, 2), expires.Substring(6, 2));

                switch (result)
                {
                    case 0://正規のライセンス
                    case 1://試用版の期間内
                        Logging.Debug(string.Format("ライセンス検査は{0}でした。有効期限は{1}です。", result, expires));
                        break;
                    case 2://試用版の期限切れ
                    case 3://ライセンスエラー
                        // Statuses 2 and 3 share one code and the Approach exit code.
                        errCode = "10201911";
                        putError(errCode);
                        errMsg = getMessage(cmn, errCode);
                        throw new CommandException(errCode, Common.GuiExitCodes.Approach, errMsg);
                    case 5://試用版エラー
                        errCode = "10201919";

                        //PROTOCOL
                        string protocol = Common.GetProtocolName(Mode.ToString());
                        
                        putError(errCode, protocol);
                        errMsg = getMessage(cmn, errCode, protocol);
                        throw new CommandException(errCode, Common.GuiExitCodes.License, errMsg);
                    default:    //不明なエラー
                        // Status 4 and any unlisted value end here with the System exit code.
                        errCode = "10201900";
                        putError(errCode);
                        errMsg = getMessage(cmn, errCode);
                        throw new CommandException(errCode, Common.GuiExitCodes.System, errMsg);
                }
            }
            catch (Exception ex)
            {
                // The CommandExceptions thrown above also pass through here, so each is
                // debug-logged again and the same exception object is rethrown.
                Logging.DebugException(ex);
                throw ex;
            }
        }

        public enum ParseResult
        {
            Success,
            Help,
            Fail
        }

        //オプション格納辞書クラス
        public enum Options
        {
            /// <summary>
            /// Member names are the accepted option spellings after '-' in any case and the keys of
            /// _options, so renaming a member changes the command line.
            /// </summary>
            Mode,
            User,
            File,
            SendOrReceive,
            EditMode
        }

        /// <summary>
        /// Requires Mode and EditMode, while SendOrReceive, User and File may stay unset. It reuses
        /// the invalid-value codes 20401002 and 20401004 without a message variable, and checks
        /// Mode first, so with neither given only the Mode error is raised.
        /// </summary>
        public void CheckValues(Common cmn)
        {
            Logging.DebugBegan();

            string errMsg = string.Empty;
            string errCode = string.Empty;

            if (Mode == ModeValues.undefine)
            {
                errCode = "20401002";
                putError(errCode);
                errMsg = getMessage(cmn, errCode);
                throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
            }

            if (EditMode == EditModeType.undefine)
            {
                errCode = "20401004";
                putError(errCode);
                errMsg = getMessage(cmn, errCode);
                throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
            }
        }

        /// <summary>
        /// Applies the rules in order and throws at the first one broken, so the reported code
        /// depends on that order. For instance, File with SendOrReceive but no User fails with
        /// 20401011 before any file rule, while File with no User and no SendOrReceive reaches
        /// 20401014.
        /// </summary>
        public void CheckCombination(Common cmn)
        {
            Logging.DebugBegan();

            string errMsg = string.Empty;
            string errCode = string.Empty;

            //if undefined user then Send / Receive must be undefine
            if (string.IsNullOrEmpty(User) && SendOrReceive != TransmitType.undefine)
            {
                errCode = "20401011";
                putError(errCode);
                errMsg = getMessage(cmn, errCode);
                throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
            }

            //if zgrn then send only. and not enable BoxReceive
            if (Mode == ModeValues.zgn && SendOrReceive == TransmitType.BoxReceive)
            {
                errCode = "20401013";
                putError(errCode);
                errMsg = getMessage(cmn, errCode);
                throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
            }

            // A transfer with a user but no file is rejected unless EditMode is New or the
            // transfer is BoxReceive; Send, User "a", Edit and no File gives 20401012, while the
            // same with New passes.
            if (SendOrReceive != TransmitType.undefine && !string.IsNullOrEmpty(User) && string.IsNullOrEmpty(File) && EditMode != EditModeType.New && SendOrReceive != TransmitType.BoxReceive)
            {
                errCode = "20401012";
                putError(errCode);
                errMsg = getMessage(cmn, errCode);
                throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
            }

            //when defined file then require Send / Receive
            if (!string.IsNullOrEmpty(File))
            {
                if (SendOrReceive == TransmitType.undefine)
                {
                    errCode = "20401014";
                    putError(errCode);
                    errMsg = getMessage(cmn, errCode);
                    throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                }

                //if defined file then not new mode
                if (SendOrReceive != TransmitType.undefine && EditMode == EditModeType.New)
                {
                    // Together with the rule above, New mode with a transfer requires that no file
                    // is given.
                    errCode = "20401015";
                    putError(errCode);
                    errMsg = getMessage(cmn, errCode);
                    throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                }
            }

            //when defined boxreceive then not new/copy mode 
            if (SendOrReceive == TransmitType.BoxReceive)
            {
                // BoxReceive passes only with EditMode Edit or still undefine, and by the zgn rule
                // above only when Mode is not zgn.
                if (EditMode == EditModeType.New || EditMode == EditModeType.Copy)
                {
                    errCode = "20401016";
                    putError(errCode);
                    errMsg = getMessage(cmn, errCode);
                    throw new CommandException(errCode, Common.GuiExitCodes.Syntax, errMsg);
                }
            }
        }

        //Check exist
        public void CheckExist(Common cmn)
        {
            Logging.DebugBegan();

            string errMsg = string.Empty;
            string errCode = string.Empty;

            //user file path
            string userfile = string.Empty;

            // Only jxc and zgn with a non-empty User are checked; other modes and an empty User
            // return without touching the file system.
            switch (Mode)
            {
                case ModeValues.jxc:
                    if (!string.IsNullOrEmpty(User))
                    {
                        // The profile is looked up as <NeoRoot>\Settings\JX\<User>.xml, joined
                        // with literal backslashes and with User inserted as given; User "a" gives
                        // ...\Settings\JX\a.xml.
                        userfile = string.Format(@"{0}\{1}\{2}\{3}.xml", Common.GetNeoRoot(), "Settings", "JX", User);
                        try
                        {
                            System.IO.FileInfo f = new FileInfo(userfile);
                            if (!f.Exists)
                            {
                                errCode = "10000002";
                                errMsg = Resources.Statements.NotExistUser;
                                throw new CommandException(errCode, Common.GuiExitCodes.User, errMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The not-found CommandException thrown just above is caught here too,
                            // so callers get this wrapper: code 10000002, User and the inner
                            // message as variables, exit code User and the inner exception
                            // attached. A FileInfo failure, such as invalid path characters, ends
                            // the same way.
                            errCode = "10000002";
                            putError(errCode, User, ex.Message);
                            errMsg = getMessage(cmn, errCode, User, ex.Message);
                            throw new CommandException(errCode, Common.GuiExitCodes.User, errMsg, ex);
                        }
                    }
                    break;
                case ModeValues.zgn:
                    if (!string.IsNullOrEmpty(User))
                    {
                        userfile = string.Format(@"{0}\{1}\{2}\{3}.xml", Common.GetNeoRoot(), "Settings", "ZGN", User);
                        try
                        {
                            System.IO.FileInfo f = new FileInfo(userfile);
                            if (!f.Exists)
                            {
                                errCode = "10206013";
                                errMsg = Resources.Statements.NotExistUser;
                                throw new CommandException(errCode, Common.GuiExitCodes.User, errMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Same wrapping for zgn, with the ZGN folder and code 10206013.
                            errCode = "10206013";
                            putError(errCode, User, ex.Message);
                            errMsg = getMessage(cmn, errCode, User, ex.Message);
                            throw new CommandException(errCode, Common.GuiExitCodes.User, errMsg, ex);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the matching Options name spelled as in the enum, or empty. Only the text after
        /// the first character is compared, ignoring case, so the leading character itself is not
        /// checked. Analyze tests for '-' before using this on options, but on values any token
        /// like "/user" also counts as an option name.
        /// </summary>
        private string checkOptionContains(string arg)
        {
            //not exist then return empty
            string result = string.Empty;

            //check start -XXXX option
            foreach (string option in Enum.GetNames(typeof(Options)))
            {
                if (arg.Length > 1 && arg.Substring(1).ToUpper().Equals(option.ToUpper()))
                {
                    result = option;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Sets common.MessageID as a side effect, then joins the fixed text with the variable text
        /// built from variables. If either lookup throws, the exception is debug-logged and a
        /// fallback text containing id is appended after any fixed text already added.
        /// </summary>
        private string getMessage(Common common, string id, params string[] variables)
        {
            Logging.DebugBegan();

            common.MessageID = id;

            StringBuilder sb = new StringBuilder();

            try
            {
                sb.Append(common.GetFixedMessage());
                sb.Append(common.GetVariableMessage(variables));
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
                sb.Append(string.Format("{0} は登録されてなぁいよぉ!!!@_@", id));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes one error entry per call through a new Logging instance, with the message ID as
        /// OperationID and the variables appended. A failure inside the try is only debug-logged,
        /// so the caller still goes on to its own throw.
        /// </summary>
        private void putError(string messageID, params string[] variables)
        {
            Logging.DebugBegan();

            try
            {
                Logging log = new Logging();
                log.OperationID = messageID;
                log.OperationStatus = Logging.OperationStatusType.Error;
                log.OperationAppend(variables);
            }
            catch (Exception ex)
            {
                Logging.DebugException(ex);
            }
        }
    }
}
