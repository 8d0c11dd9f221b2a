// Stand-in for the Appodeal ads SDK (Com.Appodeal.Ads): only ChooseScreen, a screen that nothing
// opens, calls it. There is no ad network here, so no ad is shown.
using Android.App;

namespace Com.Appodeal.Ads
{
    public static class Appodeal
    {
        public static bool Show(Activity activity, int adTypes)
        {
            return false;
        }
    }
}
