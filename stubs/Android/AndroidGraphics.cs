// Stand-in for Xamarin.Android's Android.Graphics: Color as a plain ARGB value.
namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;

		public Color (int argb)
		{
			this.argb = argb;
		}

		public static Color White
		{
			get { return new Color (unchecked ((int)0xFFFFFFFF)); }
		}
	}
}
