// Stand-in for the Boo runtime: only what the converted scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string text, float value) => text + value;
	}
}
