using System.Linq;
using UnityEngine;

// Builds the game's scenes as the editor would hold them: the menu (0) and the five levels (1-5).
// What only the inspector fills (skins, sounds, the textures no script loads) is made here blank.
public static class Scenes
{
    public static void Register()
    {
        Host.Register(0, Menu);
    }

    public static GUISkin Skin()
    {
        return new GUISkin { customStyles = Enumerable.Range(0, 31).Select(i => new GUIStyle()).ToArray() };
    }

    public static Texture Blank(string name)
    {
        return new Texture2D(64, 64) { name = name };
    }

    static GameObject Inactive(string name)
    {
        var o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    static void Menu()
    {
        var menu = new GameObject("Menu", typeof(Menu), typeof(LeadboltAd), typeof(AudioSource)).GetComponent<Menu>();
        menu.mySkin = Skin();
        menu.buttonClick = new AudioClip { name = "click" };
        menu.cameraswitchinglevel1 = Inactive("CameraSwitchingLevel1");
        menu.firsthelicamera = Inactive("FirstHeliCamera");
        menu.layout = Blank("layout");
        menu.helpText = Blank("helpText");
        menu.settingBtn = Blank("settingBtn");
        menu.helpBtn = Blank("helpBtn");
    }
}
