// Stand-in for AdController, the ad network's SDK (outside code). It shows no ad: it says on
// standard output which section and type it was asked to load and show.
using System;

public static class AdController
{
    public const string TYPE_DISPLAY = "display";
    static string section, type;

    public static void initAdWithSectionId(string sectionId, string adType)
    {
        section = sectionId;
        type = adType;
    }

    public static void loadAdToCache()
    {
        Console.WriteLine("ad: load " + type + " ad of section " + section);
    }

    public static void loadAd()
    {
        Console.WriteLine("ad: show " + type + " ad of section " + section);
    }
}
