using System;
using System.IO;

using Android.App;
using Android.Media;
using Xunit;

using Drawtopia;

namespace Drawtopia.Tests
{
	public class HostTests
	{
		static string CaptureOutput (Action action)
		{
			TextWriter previous = Console.Out;
			StringWriter output = new StringWriter ();
			Console.SetOut (output);
			try
			{
				action ();
			}
			finally
			{
				Console.SetOut (previous);
			}
			return output.ToString ();
		}

		[Fact]
		public void AnsweringADialog_RunsThatButtonsHandlerOnce ()
		{
			MainActivity.audioMan = new AudioManager ();
			MainActivity.focusChangeListener = new MainActivity ();
			MainActivity.musicWasChanged = false;
			MainActivity.isCustomMusicPlaying = true;

			string output = CaptureOutput (() => AudioManagerClass.TurnOffMusicRequest ());
			Assert.Contains ("[dialog] MEDIA IS PLAYING! | Stop your music and play game music? | [OK] [CANCEL]", output);

			Assert.True (AlertDialog.Answer ("[ok]"));
			Assert.True (MainActivity.musicWasChanged);
			Assert.False (MainActivity.isCustomMusicPlaying);

			// The dialog closed with the answer, so its other button is gone too.
			Assert.False (AlertDialog.Answer ("CANCEL"));
		}
	}
}
