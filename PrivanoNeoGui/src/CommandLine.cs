/*
 * Defines the value sets read from command-line switches and the exception that carries an exit
 * code and message ID out of command handling.
 */
using System;

namespace Privano.Neo.Gui
{
    /// <summary>
    /// コマンドラインの -Mode の値
    /// </summary>
    public enum ModeValues
    {
        /// <summary>
        /// Each of these enums begins with undefine, so a default-initialised value reads as
        /// undefine.
        /// </summary>
        undefine,
        jxc,
        zgn,
    }

    /// <summary>
    /// コマンドラインの -EditMode の値
    /// </summary>
    public enum EditModeType
    {
        undefine,
        New,
        Edit,
        Copy,
    }

    /// <summary>
    /// コマンドラインの -SendOrReceive の値
    /// </summary>
    public enum TransmitType
    {
        undefine,
        Send,
        Receive,
        BoxReceive,
    }

    /// <summary>
    /// コマンドラインの処理を終える例外。終了コードとメッセージIDを持つ
    /// </summary>
    public class CommandException : Exception
    {
        public Common.GuiExitCodes ResultCode { get; private set; }

        public string MessageID { get; private set; }

        /// <summary>
        /// The code-only form leaves both the message ID and the message empty.
        /// </summary>
        public CommandException(Common.GuiExitCodes resultCode)
            : this(string.Empty, resultCode, string.Empty)
        {
        }

        public CommandException(string messageID, Common.GuiExitCodes resultCode, string message)
            : this(messageID, resultCode, message, null)
        {
        }

        /// <summary>
        /// message becomes Exception.Message, while MessageID is kept separately for the caller.
        /// </summary>
        public CommandException(string messageID, Common.GuiExitCodes resultCode, string message, Exception innerException)
            : base(message, innerException)
        {
            MessageID = messageID;
            ResultCode = resultCode;
        }
    }
}
