/*
 * An exception type carrying an optional message; it adds no members.
 */
using System;

namespace gui.Exceptions
{
	internal class DownloadingException : System.Exception
	{
		public DownloadingException()
			: base()
		{
		}

		public DownloadingException(string message)
			: base(message)
		{
		}
	}
}
