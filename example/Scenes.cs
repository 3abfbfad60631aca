/*
 * Sets up the game's scenes in code: Register gives Host one builder per build index, and each
 * builder makes GameObjects and assigns the scripts' public fields by hand. Inspect is the shared
 * reflection pass that puts named placeholders into fields that are still null, so later drawing
 * and sound calls get objects whose names identify the field. Level runs the same way for every
 * level and reads Application.loadedLevel to choose the level object, the controls and the
 * soldiers' parent. It therefore expects a loaded index from 1 to 5; an index of 0 gives -1 and an
 * out-of-range array index.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

// Builds the game's scenes as the editor would hold them: the menu (0) and the five levels (1-5).
// What only the inspector fills (skins, sounds, clips, the textures no script loads) is made here
// blank and named after its field.
public static class Scenes
{
    public static void Register()
    {
        Host.Register(0, Menu);
        // Indices 1 to 5 all get the same builder; what differs between levels comes only from
        // Application.loadedLevel inside Level.
        for (int level = 1; level <= 5; level++)
            Host.Register(level, Level);
    }

    public static GUISkin Skin()
    {
        // Thirty-one empty styles make indices 0 to 30 of customStyles valid; a new GUISkin
        // otherwise holds an empty array, where any index is out of range.
        return new GUISkin { customStyles = Enumerable.Range(0, 31).Select(i => new GUIStyle()).ToArray() };
    }

    public static Texture Blank(string name)
    {
        // The GUI stub records a texture by its name, so the name is what identifies the
        // placeholder in the drawn output; every placeholder is 64 by 64.
        return new Texture2D(64, 64) { name = name };
    }

    // Fills the script's empty texture, sound and animation clip fields as the inspector would.
    public static void Inspect(Component script)
    {
        // GetFields() with no flags returns public fields only, so private fields stay null.
        // Fields already set are left alone. The type test is exact, so a field declared as
        // Texture2D or another subtype is not filled.
        foreach (FieldInfo f in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
            if (f.FieldType == typeof(Texture))
                f.SetValue(script, Blank(f.Name));
            else if (f.FieldType == typeof(AudioClip))
                f.SetValue(script, new AudioClip { name = f.Name });
            else if (f.FieldType == typeof(AnimationClip))
                f.SetValue(script, new AnimationClip { name = f.Name });
    }

    static GameObject Inactive(string name, params System.Type[] components)
    {
        var o = new GameObject(name, components);
        // Deactivated right after creation, so GameObject.Find cannot reach these objects; they
        // can be reached only through the fields they are assigned to.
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

    // Every level scene is built alike; PlayerFire1 and GameManager pick their parts by the build
    // index. The player looks down +z at a row of eight Enemy1 soldiers in this level's object.
    static void Level()
    {
        var player = new GameObject("Player", typeof(CharacterController), typeof(Camera), typeof(AudioSource), typeof(MouseLock), typeof(GameManager)) { tag = "Player" };
        var eye = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
        // The parent is set before localPosition, so the 0.9 offset is measured from the player;
        // for a player at the origin the camera sits at (0, 0.9, 0).
        eye.transform.parent = player.transform;
        eye.transform.localPosition = new Vector3(0, 0.9f, 0);
        new GameObject("Capsule").transform.parent = player.transform;
        new GameObject("EnemyFireSound", typeof(AudioSource));

        var setup = new GameObject("LevelSetup", typeof(PlayerFire1)).GetComponent<PlayerFire1>();
        // Each initializer both assigns a PlayerFire1 field and collects the same object in level
        // order, so index loadedLevel - 1 later picks the current level's object.
        GameObject[] levels = { setup.currentlevel = Inactive("Level1"), setup.nextLevel = Inactive("Level2"), setup.lastLevel = Inactive("Level3"), setup.fourthLevel = Inactive("Level4"), setup.fifthLevel = Inactive("Level5") };
        GameObject[] controls = { setup.currentLevelControls = Inactive("Controls1", typeof(FirstPersonControl)), setup.nextLevelControls = Inactive("Controls2", typeof(FirstPersonControl)),
            setup.lastLevelControls = Inactive("Controls3", typeof(FirstPersonControl)), setup.fourthLevelControls = Inactive("Controls4", typeof(FirstPersonControl)), setup.fifthLevelControls = Inactive("Controls5", typeof(FirstPersonControl)) };
        setup.currentLevelHeli = Inactive("Heli1"); setup.nextLevelHeli = Inactive("Heli2"); setup.lastLevelHeli = Inactive("Heli3"); setup.fourthLevelHeli = Inactive("Heli4"); setup.fifthLevelHeli = Inactive("Heli5");
        setup.CameraSwitchingLevelOne = Inactive("CameraRig1"); setup.CameraSwitchingLevelTwo = Inactive("CameraRig2"); setup.CameraSwitchingLevelThree = Inactive("CameraRig3");
        setup.CameraSwitchingLevelfour = Inactive("CameraRig4"); setup.CameraSwitchingLevelfive = Inactive("CameraRig5");

        var game = player.GetComponent<GameManager>();
        Inspect(game);
        game.guiSkin = Skin();
        game.Script = player.GetComponent<MouseLock>();
        // For build index 3 this takes controls[2], the Controls3 object, and its
        // FirstPersonControl.
        game.ScriptController = controls[Application.loadedLevel - 1].GetComponent<FirstPersonControl>();
        // GunMachine and Player_Gun hold the same object, so the muzzle flash parented below
        // belongs to both.
        game.GunMachine = game.Player_Gun = new GameObject("Gun", typeof(Animation));
        game.muzzleFlash = new GameObject("MuzzleFlash", typeof(Renderer)).GetComponent<Renderer>();
        game.muzzleFlash.transform.parent = game.GunMachine.transform;
        game.radarobject1 = new GameObject("Radar");
        game.heliAudio = new GameObject("HeliAudio");
        game.AudioSource1 = new GameObject("AudioSource1");
        game.enemyHeliSmoke = Inactive("EnemyHeliSmoke");
        // The effect prefabs: prefebFireEffect, metalEffect, drumFireEffect and the rest.
        foreach (FieldInfo f in typeof(GameManager).GetFields().Where(f => f.Name.Contains("Effect")))
            f.SetValue(game, new GameObject(f.Name));
        var descent = new GameObject("Descent", typeof(ParachuteScript), typeof(Parachute2), typeof(parachute3));
        var canopy = new GameObject("Canopy");
        // dynamic lets one loop set cameraPos, height and parachute on three script types that
        // share those member names; a type lacking one of them would fail only at run time.
        foreach (dynamic script in new MonoBehaviour[] { game.parachutescript = descent.GetComponent<ParachuteScript>(), game.parachute2 = descent.GetComponent<Parachute2>(), game.parachute3 = descent.GetComponent<parachute3>() })
        {
            script.cameraPos = eye.transform;
            script.height = 5f;
            script.parachute = canopy;
        }

        var flame = new GameObject("Flame");
        for (int i = 0; i < 8; i++)
        {
            var soldier = new GameObject("Soldier", typeof(CapsuleCollider), typeof(Rigidbody), typeof(Animation), typeof(SoldierAI)) { tag = "Enemy1" };
            // The soldiers hang under the current level's object, which Inactive left switched
            // off, so they are not active in the hierarchy until that object is activated.
            soldier.transform.parent = levels[Application.loadedLevel - 1].transform;
            // Set after parenting, this is the world position: the soldiers stand on the z axis
            // from 10 to 24 in steps of 2 (i = 7 gives 24).
            soldier.transform.position = new Vector3(0, 0, 10 + 2 * i);
            // The stub Animation makes the state on the first use of the name, so this length is
            // set even though no clip was added.
            soldier.animation["Daying_on_belt"].length = 2.5f;
            var ai = soldier.GetComponent<SoldierAI>();
            Inspect(ai);
            // Both fields point at the player's transform, and on the next line both model and
            // posGo point at the soldier's own transform.
            ai.player = ai.target = player.transform;
            ai.model = ai.posGo = soldier.transform;
            ai.attackDist = 2;
            ai.flame = flame;
            ai.FireEfect = new GameObject("FireEffect");
            ai.FireEfect.transform.parent = soldier.transform;
        }
    }
}
