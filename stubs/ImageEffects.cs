// Stand-in for Unity's standard image effects: the main menu only names the namespace.
namespace UnityStandardAssets.ImageEffects
{
}
