// STAND-IN for the licence key algorithm (Module1.calc1/calc2), which can't be had.
// It always refuses: no key passes the registration check.
namespace TBM2010
{
	public static class Module1
	{
		public static bool calc1(int[] data, long key)
		{
			return false;
		}

		public static bool calc2(int[] data, long key)
		{
			return false;
		}
	}
}
