/*
 * Plain data classes that hold the outcome of running application flows, plus the string constants
 * for the result files and for the element and attribute names. Result groups those constants with
 * the enums that type each record, and every other class here is a property bag with a default in
 * its constructor. Two base classes carry the shared fields, ResultBaseAppli for unit steps and
 * ResultBaseBranch for fault, skip and no-receive-file branches, and the subclasses add only what
 * their kind needs. No method here reads or writes a file; these types only carry the values, and
 * none of them checks the values it is given.
 */
using System.Collections.Generic;

namespace Privano.Neo
{

    /// <summary>
    /// Never instantiated for data; it is a static holder of constants and nested enums that the
    /// record classes below refer to as Result.UnitType and Result.IndexType.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// Three file names: RecentResult.xml, ResultHistory.xml, and ResultHistory.xsl, which is
        /// an XSLT stylesheet by its extension.
        /// </summary>
        public const string FN_RR = "RecentResult.xml";
        public const string FN_RH = "ResultHistory.xml";
        public const string FN_XSL = "ResultHistory.xsl";
        /// <summary>
        /// These three values match the version, encoding and standalone fields of a standard XML
        /// declaration.
        /// </summary>
        public const string XML_VSN = "1.0";
        public const string XML_ENC = "utf-8";
        public const string XML_STD = "yes";

        /// <summary>
        /// The XE_ constants are element names and the XA_ constants from Version onward are
        /// attribute names; each string is used exactly as written, so renaming one changes the
        /// name that is written or looked up.
        /// </summary>
        public const string XE_ROT = "ApplicationFlows";
        public const string XE_EXC = "Execution";
        public const string XE_AFP = "ApplicationFlow";
        public const string XE_TRS = "Transmission";
        public const string XE_APP = "ApplicationUnit";
        public const string XE_FTA = "FaultAction";
        public const string XE_SKP = "SkipAction";
        public const string XE_NRF = "NoReceiveFileAction";
        public const string XE_PIF = "ProtocolInformation";
        public const string XA_VSN = "Version";
        public const string XA_CDT = "ScheduleDateTime";
        public const string XA_SDT = "StartDateTime";
        public const string XA_TYP = "Type";
        public const string XA_CAN = "ChildAnyNumber";
        public const string XA_BOX = "Box";
        public const string XA_NAM = "Name";
        public const string XA_IDF = "InputDataFileName";
        public const string XA_RID = "RelationID";
        public const string XA_ECD = "ExitCode";
        public const string XA_ENO = "ErrorExecutionNumber";
        public const string XA_ETP = "ErrorApplicationUnitType";
        public const string XA_ODF = "OutputDataFileName";
        public const string XA_EDT = "EndDateTime";
        public const string XA_RCT = "ReceiveCount";
        public const string XA_GRP = "GroupID";
        public const string XA_NUM = "ExecutionNumber";
        public const string XA_IDX = "Index";
        public const string XA_PTH = "ProgramPath";
        public const string XA_PAG = "ProgramArguments";
        public const string XA_PEC = "ProgramExitCode";
        public const string XA_IOI = "IndexOfInput";
        public const string XA_IOO = "IndexOfOutput";
        public const string XA_SCP = "SuccessCodePattern";
        public const string XA_SPH = "SettingPath";
        public const string XA_PRM = "Parameters";
        public const string XA_IPN = "IsProcessContinuedWhenNoDataTransferred";
        public const string XA_IPA = "IsProcessContinuedWhenAnyDataTransferred";
        public const string XA_PRC = "Protocol";
        public const string XA_USR = "User";
        public const string XA_SOR = "SendOrReceive";
        public const string XA_FLE = "File";
        public const string XA_DFN = "DataFileName";
        public const string XA_ITM = "Item";
        /// <summary>
        /// Holds the same text as XE_ROT, so changing either one alone makes the two names differ.
        /// </summary>
        public const string FLOW_BOX = "ApplicationFlows";

        /// <summary>
        /// Undefine is set to 0 in each enum that has it, so a default or zero value of that enum
        /// reads as Undefine; the members after it follow as 1, 2, 3 and so on.
        /// </summary>
        public enum FlowType
        {
            Undefine = 0,
            NoTransmission,
            Sending,
            Receiving,
        }

        public enum UnitType
        {
            Undefine = 0,
            UserProgram,
            Any,
            Compress,
            Jxc,
            Zgn,
            DeCompress,
            Merge,
        }

        /// <summary>
        /// The declared order gives rising values: ForwardUserProgram=1, ForwardAny=2, Compress=3,
        /// Transmission=4, DeCompress=5, BackwardAny=6, Merge=7, BackwardUserProgram=8. Inserting
        /// or reordering members shifts every later number, which changes any stored or compared
        /// value.
        /// </summary>
        public enum IndexType
        {
            Undefine = 0,
            ForwardUserProgram,
            ForwardAny,
            Compress,
            Transmission,
            DeCompress,
            BackwardAny,
            Merge,
            BackwardUserProgram,
        }

        /// <summary>
        /// No explicit values are given, so the members run from FormatType=0 to
        /// ReceiveInformationFileName=9.
        /// </summary>
        public enum JxcItems
        {
            FormatType,
            DocumentType,
            DataFileName,
            CompressTypeSend,
            ReceiveCount,
            IsRetry,
            IsNoReceiveFile,
            IsMakeZeroByteFile,
            ZeroByteFileName,
            ReceiveInformationFileName,
        }

        /// <summary>
        /// Values run from ZenginFileName=0 to TextLength=9; reordering the members renumbers them.
        /// </summary>
        public enum ZgnItems
        {
            ZenginFileName,
            FileAccessKey,
            DataFileName,
            CompressID,
            FileSubInfo,
            RecordLength,
            IsNoReceiveFile,
            CycleNo,
            RecordID,
            TextLength,
        }
    }



    /// <summary>
    /// Result record for a unit step that adds a setting path, parameters, two continue-on-transfer
    /// flags and a child number to the fields in ResultBaseAppli.
    /// </summary>
    public class ResultAny : ResultBaseAppli
    {
        private string _SettingPath;
        private string _Parameters;
        private bool _IsProcessContinuedWhenNoDataTransferrd;
        private bool _IsProcessContinuedWhenAnyDataTransferrd;
        private int _childAnyNumber;

        public string SettingPath
        {
            get { return _SettingPath; }
            set { _SettingPath = value; }
        }
        public string Parameters
        {
            get { return _Parameters; }
            set { _Parameters = value; }
        }
        public bool IsProcessContinuedWhenNoDataTransferrd
        {
            get { return _IsProcessContinuedWhenNoDataTransferrd; }
            set { _IsProcessContinuedWhenNoDataTransferrd = value; }
        }
        public bool IsProcessContinuedWhenAnyDataTransferrd
        {
            get { return _IsProcessContinuedWhenAnyDataTransferrd; }
            set { _IsProcessContinuedWhenAnyDataTransferrd = value; }
        }
        public int ChildAnyNumber
        {
            get { return _childAnyNumber; }
            set { _childAnyNumber = value; }
        }

        /// <summary>
        /// The base constructor runs first and sets the shared fields; this one then sets the extra
        /// fields.
        /// </summary>
        public ResultAny()
        {
            _SettingPath = string.Empty;
            _Parameters = string.Empty;
            _IsProcessContinuedWhenNoDataTransferrd = false;
            _IsProcessContinuedWhenAnyDataTransferrd = false;
            // The child number starts at 1, not 0, and ResultAnyFault and ResultAnySkip use the
            // same default, so a record built without setting it reads as child 1.
            _childAnyNumber = 1;
        }
    }

    /// <summary>
    /// Branch record that adds only a child number to ResultBaseBranch.
    /// </summary>
    public class ResultAnyFault : ResultBaseBranch
    {
        private int _ChildAnyNumber;

        public int ChildAnyNumber
        {
            get { return _ChildAnyNumber; }
            set { _ChildAnyNumber = value; }
        }

        public ResultAnyFault()
        {
            _ChildAnyNumber = 1;
        }
    }

    /// <summary>
    /// Same shape as ResultAnyFault, with ChildAnyNumber also defaulting to 1; the two differ only
    /// by type.
    /// </summary>
    public class ResultAnySkip : ResultBaseBranch
    {
        private int _ChildAnyNumber;

        public int ChildAnyNumber
        {
            get { return _ChildAnyNumber; }
            set { _ChildAnyNumber = value; }
        }

        public ResultAnySkip()
        {
            _ChildAnyNumber = 1;
        }
    }

    /// <summary>
    /// Flow-level record of a name and a receive count, with no group, execution number or index.
    /// </summary>
    public class ResultApplicationFlow
    {
        private string _Name;
        private int _ReceiveCount;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public int ReceiveCount
        {
            get { return _ReceiveCount; }
            set { _ReceiveCount = value; }
        }

        public ResultApplicationFlow()
        {
            _Name = string.Empty;
            _ReceiveCount = 0;
        }
    }

    /// <summary>
    /// Shared fields for unit steps. Flow, GroupID and ExecutionNumber appear together here, in
    /// ResultBaseBranch and in ResultComProtocol, so records of different classes carry the same
    /// three values.
    /// </summary>
    public class ResultBaseAppli
    {
        private string _Flow;
        private int _GroupID;
        /// <summary>
        /// Start and end times are kept as plain strings, so no format or order is parsed or
        /// checked here.
        /// </summary>
        private int _ExecutionNumber;
        private Result.UnitType _UnitType;
        private string _StartDateTime;
        private string _InputDataFileName;
        private Result.IndexType _Index;
        private string _Name;
        private int _ExitCode;
        private string _OutputDataFileName;
        private string _EndDateTime;

        public string Flow
        {
            get { return _Flow; }
            set { _Flow = value; }
        }
        public int GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }
        public int ExecutionNumber
        {
            get { return _ExecutionNumber; }
            set { _ExecutionNumber = value; }
        }
        public Result.UnitType UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }
        public string StartDateTime
        {
            get { return _StartDateTime; }
            set { _StartDateTime = value; }
        }
        public string InputDataFileName
        {
            get { return _InputDataFileName; }
            set { _InputDataFileName = value; }
        }
        public Result.IndexType Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public int ExitCode
        {
            get { return _ExitCode; }
            set { _ExitCode = value; }
        }
        public string OutputDataFileName
        {
            get { return _OutputDataFileName; }
            set { _OutputDataFileName = value; }
        }
        public string EndDateTime
        {
            get { return _EndDateTime; }
            set { _EndDateTime = value; }
        }

        /// <summary>
        /// Strings start as empty rather than null and enums as Undefine, so an unfilled record
        /// still has a value in every field; the setters accept null, so that holds only until a
        /// caller assigns it.
        /// </summary>
        public ResultBaseAppli()
        {
            _Flow = string.Empty;
            _GroupID = 0;
            _ExecutionNumber = 0;
            _UnitType = Result.UnitType.Undefine;
            _StartDateTime = string.Empty;
            _InputDataFileName = string.Empty;
            _Index = Result.IndexType.Undefine;
            _Name = string.Empty;
            _ExitCode = 0;
            _OutputDataFileName = string.Empty;
            _EndDateTime = string.Empty;
        }
    }

    /// <summary>
    /// Shared fields for branch records: the timing and exit code of a run program plus a success
    /// code pattern as text. Nothing here matches ProgramExitCode against SuccessCodePattern.
    /// </summary>
    public class ResultBaseBranch
    {
        private string _Flow;
        private int _GroupID;
        private int _ExecutionNumber;
        private Result.IndexType _Index;
        private string _StartDateTime;
        private string _SuccessCodePattern;
        private string _ProgramPath;
        private string _ProgramArguments;
        private int _ProgramExitCode;
        private string _EndDateTime;

        public string Flow
        {
            get { return _Flow; }
            set { _Flow = value; }
        }
        public int GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }
        public int ExecutionNumber
        {
            get { return _ExecutionNumber; }
            set { _ExecutionNumber = value; }
        }
        public Result.IndexType Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        public string StartDateTime
        {
            get { return _StartDateTime; }
            set { _StartDateTime = value; }
        }
        public string SuccessCodePattern
        {
            get { return _SuccessCodePattern; }
            set { _SuccessCodePattern = value; }
        }
        public string ProgramPath
        {
            get { return _ProgramPath; }
            set { _ProgramPath = value; }
        }
        public string ProgramArguments
        {
            get { return _ProgramArguments; }
            set { _ProgramArguments = value; }
        }
        public int ProgramExitCode
        {
            get { return _ProgramExitCode; }
            set { _ProgramExitCode = value; }
        }
        public string EndDateTime
        {
            get { return _EndDateTime; }
            set { _EndDateTime = value; }
        }

        /// <summary>
        /// Like the ResultBaseAppli constructor, it sets all strings to empty, the numbers to 0 and
        /// Index to Undefine.
        /// </summary>
        public ResultBaseBranch()
        {
            _Flow = string.Empty;
            _GroupID = 0;
            _ExecutionNumber = 0;
            _Index = Result.IndexType.Undefine;
            _StartDateTime = string.Empty;
            _SuccessCodePattern = string.Empty;
            _ProgramPath = string.Empty;
            _ProgramArguments = string.Empty;
            _ProgramExitCode = 0;
            _EndDateTime = string.Empty;
        }
    }

    /// <summary>
    /// Result record for a transmission step that adds protocol, user, direction, file and data
    /// file name, all as free text, plus a target flag.
    /// </summary>
    public class ResultCom : ResultBaseAppli
    {
        /// <summary>
        /// SendOrReceive is a string, not the FlowType enum, so its values are not limited to
        /// Sending or Receiving.
        /// </summary>
        private string _Protocol;
        private string _User;
        private string _SendOrReceive;
        private string _File;
        private string _DataFileName;
        private bool _IsTarget;

        public string Protocol
        {
            get { return _Protocol; }
            set { _Protocol = value; }
        }
        public string User
        {
            get { return _User; }
            set { _User = value; }
        }
        public string SendOrReceive
        {
            get { return _SendOrReceive; }
            set { _SendOrReceive = value; }
        }
        public string File
        {
            get { return _File; }
            set { _File = value; }
        }
        public string DataFileName
        {
            get { return _DataFileName; }
            set { _DataFileName = value; }
        }
        public bool IsTarget
        {
            get { return _IsTarget; }
            set { _IsTarget = value; }
        }

        public ResultCom()
        {
            _Protocol = string.Empty;
            _User = string.Empty;
            _SendOrReceive = string.Empty;
            _File = string.Empty;
            _DataFileName = string.Empty;
            // IsTarget is the only flag in these classes that defaults to true; a new ResultCom
            // counts as a target until it is set to false.
            _IsTarget = true;
        }
    }

    /// <summary>
    /// Adds no members; it differs from ResultBaseBranch only by its type.
    /// </summary>
    public class ResultComFault : ResultBaseBranch
    {
    }

    /// <summary>
    /// Adds no members; only its type tells it apart from ResultComFault.
    /// </summary>
    public class ResultComNoReceiveFile : ResultBaseBranch
    {
    }

    /// <summary>
    /// Adds no members; only its type tells it apart from other ResultBaseAppli records.
    /// </summary>
    public class ResultCompress : ResultBaseAppli
    {
    }

    /// <summary>
    /// Holds a step's protocol details as a list of strings by position, beside the same Flow,
    /// GroupID, ExecutionNumber and Index fields that the other records carry.
    /// </summary>
    public class ResultComProtocol
    {
        /// <summary>
        /// The list is filled to this many entries, so positions 0 through 19 can be read or
        /// replaced at once; a position of 20 or more throws ArgumentOutOfRangeException.
        /// </summary>
        const int ITEM_COUNT = 20;

        private string _Flow;
        private int _GroupID;
        private int _ExecutionNumber;
        private Result.IndexType _Index;
        private List<string> _Items;

        public string Flow
        {
            get { return _Flow; }
            set { _Flow = value; }
        }
        public int GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }
        public int ExecutionNumber
        {
            get { return _ExecutionNumber; }
            set { _ExecutionNumber = value; }
        }
        public Result.IndexType Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        /// <summary>
        /// The setter replaces the whole list with no length check, so after it is used the
        /// 20-entry guarantee holds only if the caller's list has at least 20 entries, and a null
        /// list is stored as given.
        /// </summary>
        public List<string> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        public ResultComProtocol()
        {
            _Flow = string.Empty;
            _GroupID = 0;
            _ExecutionNumber = 0;
            _Index = Result.IndexType.Undefine;
            // Capacity alone leaves the list empty (Count 0), so the loop adds 20 empty strings.
            // Without it, setting Items[0] would throw, because the indexer only replaces existing
            // entries.
            _Items = new List<string>(ITEM_COUNT);
            for (int i = 0; i < ITEM_COUNT; i++)
            {
                _Items.Add(string.Empty);
            }
        }
    }

    /// <summary>
    /// Adds no members; only its type tells it apart from ResultCompress and the other
    /// ResultBaseAppli records.
    /// </summary>
    public class ResultDeCompress : ResultBaseAppli
    {
    }
}
