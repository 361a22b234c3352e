/*
 * Collects ErrorInfo entries and joins their messages into one string, each followed by CRLF; an
 * empty list yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Privano.Neo
{
	public class ErrorList : List<ErrorInfo>
	{
		public static string GetMessages(ErrorList list)
		{
			StringBuilder sb = new StringBuilder();
			foreach (ErrorInfo error in list)
			{
				sb.Append(error.ErrorMessage);
				sb.Append("\r\n");
			}

			return sb.ToString();
		}

		/// <summary>
		/// Includes only errors whose ElementNames holds an exact, case-sensitive match for
		/// controlName. Each such error appears once even if the name is listed several times, and
		/// errors with no names are skipped.
		/// </summary>
		public static string GetMessages(ErrorList list, string controlName)
		{
			StringBuilder sb = new StringBuilder();
			foreach (ErrorInfo error in list)
			{
				if (error.ElementNames == null)
				{
					continue;
				}

				foreach (string elementName in error.ElementNames)
				{
					if (elementName.Equals(controlName))
					{
						sb.Append(error.ErrorMessage);
						sb.Append("\r\n");
						break;
					}
				}
			}

			return sb.ToString();
		}

		public virtual string GetMessages()
		{
			return GetMessages(this);
		}

		public virtual string GetMessages(string controlName)
		{
			return GetMessages(this, controlName);
		}
	}
}
