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
		[Fact]
		public void AnsweringADialog_RunsThatButtonsHandlerOnce ()
		{
			MainActivity.audioMan = new AudioManager ();
			MainActivity.focusChangeListener = new MainActivity ();
			MainActivity.musicWasChanged = false;
			MainActivity.isCustomMusicPlaying = true;

			string output = GameFixture.Output (() => AudioManagerClass.TurnOffMusicRequest ());
			Assert.Contains ("[dialog] MEDIA IS PLAYING! | Stop your music and play game music? | [OK] [CANCEL]", output);

			Assert.True (AlertDialog.Answer ("[ok]"));
			Assert.True (MainActivity.musicWasChanged);
			Assert.False (MainActivity.isCustomMusicPlaying);

			// The dialog closed with the answer, so its other button is gone too.
			Assert.False (AlertDialog.Answer ("CANCEL"));
		}
	}
}
