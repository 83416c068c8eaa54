// Stand-in for Microsoft Agent's COM interop assemblies (the Agent server's
// type library and its ActiveX control). Microsoft Agent does not run here and
// the program calls none of their members, so only the namespaces are declared.
namespace AgentServerObjects
{
}

namespace AxAgentObjects
{
}
