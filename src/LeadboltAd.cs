/*
 * Requests a display ad at Start and again whenever onModuleFailedEvent is called, by initialising
 * the section, caching an ad and then loading it.
 */
using System;
using UnityEngine;

[Serializable]
public class LeadboltAd : MonoBehaviour
{
    public virtual void Start()
    {
        loadDisplayAd();
    }

    public virtual void Update()
    {
    }

    public virtual void onModuleFailedEvent()
    {

        loadDisplayAd();

    }


    public static void loadDisplayAd()
    {
        AdController.initAdWithSectionId("YOUR_LEADBOLT_SECTION_ID", AdController.TYPE_DISPLAY);


        AdController.loadAdToCache();
        AdController.loadAd();

    }
}
