// Stand-in for the AdMob ad plug-in, which can't be had here. The game only names its namespace and
// raises flags for it in GlovalScripts, so the namespace is all there is; it is compiled with src/.
namespace AdmobAdLib
{
}
