/*
 * Carries a failure in loading an agent character and its cause.
 */
using System;

namespace DegiTan
{
	public class AgentCharacterLoadingException : System.Exception
	{
		public AgentCharacterLoadingException(string message,Exception innerException):base(message,innerException)
		{}
	}
}
