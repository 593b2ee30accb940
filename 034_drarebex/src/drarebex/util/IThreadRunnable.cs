/*
 * Declares one parameterless Run method with no return value for implementers to supply.
 */
namespace drarebex.util
{
	public interface IThreadRunnable
	{
		void Run();
	}
}
