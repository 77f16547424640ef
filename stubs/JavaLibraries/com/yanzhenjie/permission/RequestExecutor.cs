// Stand-in for the permission library's RequestExecutor (a Java interface): a request waiting
// behind its rationale: go on (execute) or give up (cancel).
namespace com.yanzhenjie.permission
{
	public interface RequestExecutor
	{
		void execute ();

		void cancel ();
	}
}
