// Stands in for Boo's runtime (Boo.Lang.Runtime): it is not Boo, only the member that the game's scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return object.Equals(lhs, rhs);
		}
	}
}
