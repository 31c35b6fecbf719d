/*
 * Exception with a fixed message saying an asynchronous operation is already running.
 */
using System;

namespace renvavan.fpgest.services.dbtools
{
	public class AlreadyRunningException : ApplicationException
	{
		public AlreadyRunningException() : base("Asynchronous operation already running")
		{
		}
	}
}
