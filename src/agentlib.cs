/*
 * Declares delegate signatures for callbacks that take a drawing point, no arguments, or an
 * integer command id.
 */
namespace DegiTan
{
	using AgentServerObjects;
	using AxAgentObjects;

	public delegate void MovedDelegate(System.Drawing.Point p);

	public delegate void RightClickedDelegate(System.Drawing.Point p);
	public delegate void OnPropertyChangeDelegate();
	public delegate void OnCommandDelegate(int CommandID);


}
