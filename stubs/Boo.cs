// Stand-in for Boo.Lang's RuntimeServices, which no registry serves: the one operator the scripts
// call, a string joined with a value.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition (string left, object right)
		{
			return left + right;
		}
	}
}
