// Stand-in for Xamarin.Android's Java.Lang names: the Java exception base type.
namespace Java.Lang
{
	public class Exception : System.Exception
	{
		public Exception ()
		{
		}

		public Exception (string message) : base (message)
		{
		}
	}
}
