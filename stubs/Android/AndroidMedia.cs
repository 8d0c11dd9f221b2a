// Stand-in for Xamarin.Android's Android.Media: an AudioManager that grants audio focus and
// reports no other music playing.
namespace Android.Media
{
	public enum AudioFocus
	{
		Gain = 1
	}

	public enum AudioFocusRequest
	{
		Failed = 0,
		Granted = 1
	}

	public enum Stream
	{
		Music = 3
	}

	public class AudioManager
	{
		public interface IOnAudioFocusChangeListener
		{
			void OnAudioFocusChange (AudioFocus focusChange);
		}

		public bool IsMusicActive
		{
			get { return false; }
		}

		public AudioFocusRequest RequestAudioFocus (IOnAudioFocusChangeListener l, Stream streamType, AudioFocus durationHint)
		{
			return AudioFocusRequest.Granted;
		}
	}
}
