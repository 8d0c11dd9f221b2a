// Stand-in for Xamarin.Android's Android.Runtime: the resource designer attribute and id manager
// that src/Resource.Designer.cs names.
using System;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; private set; }

		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager
	{
		// On Android this renumbers library resource ids; the desktop has no resources to renumber.
		public static void UpdateIdValues ()
		{
		}
	}
}
