// Stand-in for MonoGame's Android names: AndroidGameActivity and the static Game.Activity
// (a C# 14 static extension property on Game, set by the host).
namespace Microsoft.Xna.Framework
{
	public class AndroidGameActivity : Android.App.Activity
	{
	}

	public static class GameActivityExtension
	{
		static AndroidGameActivity activity;

		extension (Game)
		{
			public static AndroidGameActivity Activity
			{
				get { return activity; }
				set { activity = value; }
			}
		}
	}
}
