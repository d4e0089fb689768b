// Stand-in for the ad plug-in (not the plug-in itself): it shows no ad, logs that an interstitial
// was shown and counts it.
namespace PluginInterface
{
    public static class AdmobInstance
    {
        public static int interstitialsShown;

        public static void ShowIntersitial()
        {
            interstitialsShown++;
            System.Console.WriteLine("(ad plug-in stand-in) interstitial shown");
        }
    }
}
