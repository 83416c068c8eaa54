/*
 * Carries a failure in starting the agent server and its cause.
 */
using System;

namespace DegiTan
{
	public class AgentServerStartupException : System.Exception
	{
		public AgentServerStartupException(string message,Exception innerException):base(message,innerException)
		{}
	}
}
