// Stand-in for the Boo / UnityScript runtime that Unity ships with UnityScript support: the
// namespaces the scripts' `using` lines name, and RuntimeServices.op_Addition (string concatenation).
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
	}
}

namespace UnityScript.Lang
{
	internal static class Namespace { }
}
