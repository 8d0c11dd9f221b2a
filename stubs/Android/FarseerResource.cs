// Stand-in for the Farseer library's generated Android resource class, which src/Resource.Designer.cs assigns.
namespace Farseer
{
	public class Resource
	{
		public class String
		{
			public static int library_name;
		}
	}
}
