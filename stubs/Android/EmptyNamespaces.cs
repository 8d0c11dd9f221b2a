// Stand-in: namespaces that src/ files import and call nothing from (Android.Content.Res,
// Android.Util, Android.Views.InputMethods, and XNA's GamerServices, which MonoGame 3.8 dropped).
namespace Android.Content.Res
{
}

namespace Android.Util
{
}

namespace Android.Views.InputMethods
{
}

namespace Microsoft.Xna.Framework.GamerServices
{
}
