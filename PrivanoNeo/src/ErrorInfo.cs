/*
 * Carries one error's details as mutable properties: where it arose, its message and code, the
 * user and file involved, and the names of the elements it concerns. Four constructors fill these
 * in, and ErrorList gathers instances and turns their messages into text, optionally filtered by
 * element name.
 */
using System;
using System.Xml.XPath;

namespace Privano.Neo
{
	public class ErrorInfo
	{
		private string _Position;
		private string _ErrorMessage;
		private string _ErrorCode;
		private string _UserName;
		private string _UserXmlName;
		private string _FileName;
		private string[] _ElementNames;

		public string Position
		{
			get { return _Position; }
			set { _Position = value; }
		}
		
		public string ErrorMessage
		{
			get { return _ErrorMessage; }
			set { _ErrorMessage = value; }
		}

		public string ErrorCode
		{
			get { return _ErrorCode; }
			set { _ErrorCode = value; }
		}

		public string UserName
		{
			get { return _UserName; }
			set { _UserName = value; }
		}

		public string UserXmlName
		{
			get { return _UserXmlName; }
			set { _UserXmlName = value; }
		}

		public string FileName
		{
			get { return _FileName; }
			set { _FileName = value; }
		}

		public string[] ElementNames
		{
			get { return _ElementNames; }
			set { _ElementNames = value; }
		}

		/// <summary>
		/// Takes the position from the exception's Source and uses code "1". UserXmlName and
		/// ElementNames stay null, so ErrorList's filtered lookups skip this error.
		/// </summary>
		public ErrorInfo(Exception ex)
		{
			this._Position = ex.Source;
			this._ErrorMessage = ex.Message;
			this._ErrorCode = "1";
			this._UserName = string.Empty;
			this._FileName = string.Empty;
		}

		/// <summary>
		/// Unlike the exception overload, this sets UserXmlName to empty, while ElementNames still
		/// stays null.
		/// </summary>
		public ErrorInfo(string position, string errorMessage)
		{
			this._Position = position;
			this._ErrorMessage = errorMessage;
			this._ErrorCode = "1";
			this._UserName = string.Empty;
			this._UserXmlName = string.Empty;
			this._FileName = string.Empty;
		}

		/// <summary>
		/// Matches the seven-argument overload except that UserXmlName is left null.
		/// </summary>
		public ErrorInfo(string position, string errorMessage, string errorCode, string userName, string fileName, string[] elementNames)
		{
			this._Position = position;
			this._ErrorMessage = errorMessage;
			this._ErrorCode = errorCode;
			this._UserName = userName;
			this._FileName = fileName;
			this._ElementNames = elementNames;
		}

		public ErrorInfo(string position, string errorMessage, string errorCode, string userName, string userXmlName, string fileName, string[] elementNames)
		{
			this._Position = position;
			this._ErrorMessage = errorMessage;
			this._ErrorCode = errorCode;
			this._UserName = userName;
			this._UserXmlName = userXmlName;
			this._FileName = fileName;
			this._ElementNames = elementNames;
		}
	}
}
