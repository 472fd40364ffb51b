// Stand-in for the Boo and UnityScript runtimes: only what the converted scripts call or name.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string text, float value) => text + value;
	}
}
namespace Boo.Lang.Environments
{
	internal class Environment { }
}
namespace UnityScript.Lang
{
	internal class Extensions { }
}
