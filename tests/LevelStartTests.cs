/*
 * Starts level-start, parachute and camera scripts on objects of their own outside any level
 * scene, fills their object fields with Fill, then runs frames. Each test checks when objects
 * switch on and off and how far transforms move. Expected positions and angles are worked out from
 * speeds, limits and the frame step. Round turns angles into strings that still compare equal
 * despite float noise and wraparound. Theories pass script types and reach their fields through
 * dynamic. Static flags such as GameManager.isPause, HeliAI2's flags and ParachuteCamera.tim are
 * set in each test that reads them, because static values outlive a test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelStartTests : EngineTest
{
    [Theory]
    [InlineData(1, "currentlevel", "currentLevelControls", "currentLevelHeli", "CameraSwitchingLevelOne")]
    [InlineData(2, "nextLevel", "nextLevelControls", "nextLevelHeli", "CameraSwitchingLevelTwo")]
    [InlineData(3, "lastLevel", "lastLevelControls", "lastLevelHeli", "CameraSwitchingLevelThree")]
    [InlineData(4, "fourthLevel", "fourthLevelControls", "fourthLevelHeli", "CameraSwitchingLevelfour")]
    [InlineData(5, "fifthLevel", "fifthLevelControls", "fifthLevelHeli", "CameraSwitchingLevelfive")]
    public void PlayerFire1ShowsTheLevelsHeliThenGivesControlAt7Seconds(int index, string level, string controls, string heli, string rig)
    {
        // The scene index is set before the script is added, so PlayerFire1 starts with that level
        // in place.
        Host.Load(index);
        var setup = Add<PlayerFire1>("Setup");
        Fill(setup, false);
        // The controls are switched on so the first frame can show PlayerFire1 turning them off.
        Field(setup, controls).SetActive(true);
        Host.Frame();
        Assert.True(Field(setup, rig).activeSelf && Field(setup, heli).activeSelf);
        Assert.False(Field(setup, controls).activeSelf);
        // Only level 1 keeps its level object on during the heli intro.
        Assert.Equal(index == 1, Field(setup, level).activeSelf);
        // The switch happens at 7 seconds: at 6.9 the heli still shows, and at 7.0 it is off while
        // the controls and level are on.
        Host.Run(6.9f);
        Assert.True(Field(setup, heli).activeSelf);
        Host.Run(0.1f);
        Assert.False(Field(setup, heli).activeSelf);
        Assert.True(Field(setup, controls).activeSelf && Field(setup, level).activeSelf);
    }

    [Fact]
    public void PlayerFire1TouchesNothingOutsideLevels1To5()
    {
        var setup = Add<PlayerFire1>("Setup");
        // With no level loaded, every GameObject field is still active after 8 seconds.
        Fill(setup, true);
        Host.Run(8);
        foreach (var f in typeof(PlayerFire1).GetFields())
            Assert.True(!(f.GetValue(setup) is GameObject o) || o.activeSelf);
    }

    [Fact]
    public void MenuSceneHandsOverAt7SecondsAndClearsOnceNoActiveCapsuleRemains()
    {
        var scene = Add<MenuScene>("Scene");
        Fill(scene, true);
        var enemy = new GameObject("Enemy", typeof(CapsuleCollider));
        enemy.transform.parent = scene.currentLevel.transform;
        var hidden = new GameObject("Hidden", typeof(CapsuleCollider));
        hidden.transform.parent = scene.currentLevel.transform;
        // An inactive capsule does not count, so destroying the one active enemy is enough to
        // clear the level.
        hidden.SetActive(false);
        Host.Frame();
        Assert.True(scene.currentLevelHeli.activeSelf);
        Assert.False(scene.currentLevelControls.activeSelf || scene.nextLevelControls.activeSelf || scene.lastLevelControls.activeSelf);
        Host.Run(7);
        Assert.False(scene.currentLevelHeli.activeSelf);
        Assert.True(scene.currentLevelControls.activeSelf);
        Assert.False(scene.isFirstLevelClear);
        UnityEngine.Object.Destroy(enemy);
        // A few frames pass so the destroy can take effect and the script can notice it.
        Host.Run(0.05f);
        Assert.True(scene.isFirstLevelClear);
    }

    [Fact]
    public void HeliAI2StepsTowardItsTargetAtMostAtItsSpeedAndSetsItsTimedFlags()
    {
        HeliAI2.heliEnemiesJumpOut = false;
        var heli = Add<HeliAI2>("Heli");
        heli.target = new GameObject("Target").transform;
        heli.target.position = new Vector3(-60, 10, 0);
        heli.verticalDistance = 5;
        heli.maxMovementSpeed = 3;
        // From the origin, diff has length √3625 ≈ 60.21, far more than the 3 units of one
        // second's flight, so the step is capped at 3 / 60 = 0.05.
        Host.Frame();
        // diff (-60, 5, 0): the step is 3 / 60 long, along diff.
        Assert.Equal(0, Vector3.Distance(heli.transform.position, new Vector3(-60, 5, 0) * (3 / MathF.Sqrt(3625) / 60)), 5);
        // Within a second's flight of the target, it steps diff / 60.
        heli.target.position = heli.transform.position + new Vector3(0, 5 - 1.2f, 0);
        Vector3 before = heli.transform.position;
        Host.Frame();
        // The target is 1.2 below the hover point, inside one second's flight of 3, so the step is
        // the full diff over 60, which is -0.02 in y.
        Assert.Equal(-1.2f / 60, heli.transform.position.y - before.y, 5);
        // Arrival is flagged at once and cleared within 5 seconds. The jump-out flag turns on
        // between 5 and 11 seconds.
        Assert.True(HeliAI2.heliArrival);
        Host.Run(5);
        Assert.False(HeliAI2.heliArrival);
        Assert.False(HeliAI2.heliEnemiesJumpOut);
        Host.Run(6);
        Assert.True(HeliAI2.heliEnemiesJumpOut);
    }

    [Fact]
    public void TopEnemyActivationSwapsTheClimberForTheGroundSoldierAt3Point2Seconds()
    {
        var top = Add<TopEnemyActivation>("Top");
        var soldier = new GameObject("Soldier", typeof(StairSoldierAI), typeof(SoldierAI));
        // The soldier object stays inactive, so the player loop runs only TopEnemyActivation. The
        // test then reads the enabled flags that script sets.
        soldier.SetActive(false);
        top.stairSoldier = soldier.GetComponent<StairSoldierAI>();
        top.soldierAI = soldier.GetComponent<SoldierAI>();
        top.stairSoldier.enabled = false;
        // At 3.1 seconds the climber is enabled and the ground soldier is not; by 3.25 seconds the
        // two have swapped.
        Host.Run(3.1f);
        Assert.True(top.stairSoldier.enabled);
        Assert.False(top.soldierAI.enabled);
        Host.Run(0.15f);
        Assert.False(top.stairSoldier.enabled);
        Assert.True(top.soldierAI.enabled);
    }

    [Theory]
    [InlineData(typeof(Parachute2), -0.1f, -0.3f, -0.3f)]
    [InlineData(typeof(ParachuteScript), -0.2f, -0.3f, -0.2f)]
    [InlineData(typeof(parachute3), -0.09f, -0.3f, -0.3f)]
    public void DescentDriftsWhileAboveHeightAndUnpaused(Type script, float x, float y, float z)
    {
        GameManager.isPause = false;
        GameManager.currentHealth = 1000;
        dynamic descent = new GameObject("Player", script).GetComponent(script);
        Transform player = descent.transform, camera = new GameObject("Camera").transform;
        camera.localPosition = new Vector3(0, 10, 0);
        descent.cameraPos = camera;
        descent.height = 5f;
        descent.parachute = new GameObject("Canopy");
        // Unpaused, with health left and the camera at 10 (above height 5), the player drifts. One
        // second of drift gives 0.3 times the data's vector, for example (-0.03, -0.09, -0.09) for
        // Parachute2.
        Host.Run(1);
        Assert.Equal(0, Vector3.Distance(player.position, new Vector3(x, y, z) * 0.3f), 4);
        // While paused nothing moves and the parachute stays, even with the camera below height.
        // Once unpaused below height, the drift stops and the parachute is hidden.
        GameManager.isPause = true;
        camera.localPosition = new Vector3(0, 4, 0);
        Host.Run(1);
        Assert.Equal(0, Vector3.Distance(player.position, new Vector3(x, y, z) * 0.3f), 4);
        Assert.True(((GameObject)descent.parachute).activeSelf);
        GameManager.isPause = false;
        Host.Run(1);
        Assert.Equal(0, Vector3.Distance(player.position, new Vector3(x, y, z) * 0.3f), 4);
        Assert.False(((GameObject)descent.parachute).activeSelf);
    }

    [Fact]
    public void ParachuteCameraDropsThreeMarinesAndStartsAgainPast14Seconds()
    {
        // tim is static, so it is cleared before the script starts.
        ParachuteCamera.tim = 0;
        var drop = Add<ParachuteCamera>("Drop");
        Fill(drop, true);
        GameObject[] marines = { drop.marine, drop.marine1, drop.marine2 }, chutes = { drop.Parachute, drop.Parachute1, drop.Parachute2 };
        foreach (GameObject marine in marines)
        {
            marine.AddComponent<Rigidbody>();
            marine.AddComponent<Animation>();
        }
        drop.PositionObject.transform.position = new Vector3(3, 50, 0);
        Host.Frame();
        Assert.DoesNotContain(marines.Concat(chutes), o => o.activeSelf);
        // Marine 0 jumps at 1.55 seconds with drag 13 and opens its chute at 4.05 with drag 20.
        // Marines 1 and 2 jump at 4.55 and 7.55, with chutes at 7.05 and 10.05.
        for (int i = 0; i < 3; i++)
        {
            Host.Run(i == 0 ? 1.55f : 0.5f);
            Assert.True(marines[i].activeSelf && marines[i].animation.IsPlaying("Jump_Up0"));
            Assert.Equal(13, marines[i].rigidbody.drag);
            Assert.False(chutes[i].activeSelf);
            Host.Run(2.5f);
            Assert.True(chutes[i].activeSelf);
            Assert.Equal(20, marines[i].rigidbody.drag);
        }
        // At 14.05 all marines and chutes are hidden and the marines are back at y 50, the height
        // of PositionObject. By 14.55 the first marine jumps again.
        Host.Run(4);
        Assert.DoesNotContain(marines.Concat(chutes), o => o.activeSelf);
        Assert.All(marines, m => Assert.Equal(50, m.transform.position.y));
        Host.Run(0.5f);
        Assert.True(drop.marine.activeSelf);
    }

    [Fact]
    public void CameraparachuteDropsOneMarineAndShowsTheParachuteCameraFrom5To7Seconds()
    {
        var drop = Add<cameraparachute>("Drop");
        Fill(drop, true);
        drop.marine.AddComponent<Rigidbody>();
        drop.marine.AddComponent<Animation>();
        // The marine jumps at 1.55 seconds with drag 15. At 3.55 come the chute, drag 25 and the
        // player camera; the parachute camera takes over from 5.05, and the player camera returns
        // at 7.05.
        Host.Run(1.55f);
        Assert.True(drop.marine.activeSelf && drop.marine.animation.IsPlaying("Jump_Up0"));
        Assert.Equal(15, drop.marine.rigidbody.drag);
        // The marine falls, far slower than free fall's 19 m/s after 1.9 s, and slower again under the chute.
        Host.Run(1.9f);
        float falling = drop.marine.rigidbody.velocity.y;
        Assert.InRange(falling, -1, -0.1f);
        Host.Run(0.1f);
        Assert.True(drop.Parachute.activeSelf);
        Assert.Equal(25, drop.marine.rigidbody.drag);
        Assert.True(drop.CameraPlayer.activeSelf);
        Host.Run(1.5f);
        Assert.InRange(drop.marine.rigidbody.velocity.y, falling * 0.7f, -0.1f);
        Assert.False(drop.CameraPlayer.activeSelf);
        Assert.True(drop.CameraParachute.activeSelf);
        Host.Run(2);
        Assert.False(drop.CameraParachute.activeSelf);
        Assert.True(drop.CameraPlayer.activeSelf);
    }

    [Theory]
    [InlineData(typeof(ParachuteCamera1))]
    [InlineData(typeof(ParachuteCamera2))]
    public void ParachuteCameraShowsThePlayerCameraFrom2To6Seconds(Type script)
    {
        dynamic cameras = new GameObject("Cameras", script).GetComponent(script);
        var player = new GameObject("CameraPlayer");
        cameras.CameraPlayer = player;
        // The player camera is off at 1.9 seconds, on at 2.1, and off again at 6.1.
        Host.Run(1.9f);
        Assert.False(player.activeSelf);
        Host.Run(0.2f);
        Assert.True(player.activeSelf);
        Host.Run(4);
        Assert.False(player.activeSelf);
    }

    [Fact]
    public void CameraRotationOrbitsItsTargetWithinItsLimits()
    {
        GameManager.isPause = false;
        var orbit = Add<CameraRotation>("Camera");
        orbit.target = new GameObject("Heli").transform;
        orbit.target.position = new Vector3(5, 0, 0);
        orbit.transform.rotation = Quaternion.Euler(85, 0, 0);
        // A pitch of 85 is clamped to 80, and the yaw turns 0.08 degrees a frame. Over the 30
        // frames of half a second that is 2.4 degrees, giving 357.6, at 12.5 units from the
        // target.
        Host.Run(0.5f);
        Assert.Equal(12.5f, Vector3.Distance(orbit.transform.position, orbit.target.position), 3);
        Assert.Equal(new Vector3(80, 360 - 0.08f * 30, 0).ToString(), Round(orbit.transform.eulerAngles));
        // One scroll step moves the camera 1 unit closer, from 12.5 to 11.5. A scroll of -10 would
        // reach 21.5 but stops at 15, with the target 15 ahead along the view.
        Host.Axis("Mouse ScrollWheel", 1);
        Host.Frame();
        Assert.Equal(11.5f, Vector3.Distance(orbit.transform.position, orbit.target.position), 3);
        Host.Axis("Mouse ScrollWheel", -10);
        Host.Frame();
        Assert.Equal(0, Vector3.Distance(orbit.target.position, orbit.transform.position + orbit.transform.rotation * new Vector3(0, 0, 15)), 3);
        // Pausing freezes the orbit.
        GameManager.isPause = true;
        Vector3 position = orbit.transform.position;
        Host.Run(0.5f);
        Assert.Equal(position, orbit.transform.position);
    }

    [Fact]
    public void SmoothLookAtSpinsPitchesAndZoomsByTouch()
    {
        Host.Acceleration(new Vector3(0, -1, 0));
        var orbit = Add<SmoothLookAt>("Camera");
        orbit.target = new GameObject("Heli").transform;
        Host.Touches(new Touch { position = new Vector2(100, 100) });
        Host.Frame();
        // A touch drag of 180 pixels to the right gives a yaw of -0.3 + 2 + 0.7 = 2.4, and each
        // later frame adds 0.7 more.
        Host.Touches(new Touch { position = new Vector2(280, 100), phase = TouchPhase.Moved });
        Host.Frame();
        Assert.Equal(-0.3f + 2 + 0.7f, orbit.transform.eulerAngles.y, 3);
        Host.Frame();
        Assert.Equal(2.4f + 0.7f, orbit.transform.eulerAngles.y, 3);
        Host.Touches(new Touch { position = new Vector2(100, 100) });
        Host.Frame();
        // A drag of 9000 pixels upward clamps the pitch at 320, which is 40 degrees below level.
        Host.Touches(new Touch { position = new Vector2(100, 9100), phase = TouchPhase.Moved });
        Host.Frame();
        Assert.Equal(320, orbit.transform.eulerAngles.x, 3);
        // After a drag to the left, the yaw falls by 0.7 each frame.
        Host.Touches(new Touch { position = new Vector2(10, 100), phase = TouchPhase.Moved });
        Host.Frame();
        float yaw = orbit.transform.eulerAngles.y;
        Host.Frame();
        Assert.Equal(yaw - 0.7f, orbit.transform.eulerAngles.y, 3);
        // Two touches moving apart by their deltas set the distance to the target to 10. The last
        // check maps an acceleration of (0, -1, 0) to (0, 0, -1).
        Host.Touches(new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(-10, 0) },
            new Touch { position = new Vector2(300, 100), deltaPosition = new Vector2(10, 0) });
        Host.Frame();
        Assert.Equal(10, Vector3.Distance(orbit.transform.position, orbit.target.position), 3);
        Assert.Equal(new Vector3(0, 0, -1).ToString(), Round(orbit.getAccelerometer(new Vector3(0, -1, 0))));
    }

    [Fact]
    public void MouseLockTurnsTheViewByTouchOnTheLeftOfTheScreen()
    {
        GameManager.isPause = false;
        GameManager.Sliderval = 0.25f;
        var look = Add<MouseLock>("Player");
        // With Sliderval at 0.25, a left-side drag of (50, 30) turns yaw by 50 * 0.25 = 12.5 and
        // pitch by -30 * 0.25 = -7.5, shown as 352.5.
        Host.Touches(new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(50, 30), phase = TouchPhase.Moved });
        Host.Frame();
        Assert.Equal(new Vector3(360 - 7.5f, 12.5f, 0).ToString(), Round(look.transform.localRotation.eulerAngles));
        // A 300-pixel upward drag would add 75 more, but the pitch stops at 340, 20 degrees below
        // level.
        Host.Touches(new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(0, 300), phase = TouchPhase.Moved });
        Host.Frame();
        Assert.Equal(new Vector3(340, 12.5f, 0).ToString(), Round(look.transform.localRotation.eulerAngles));
        // Neither a touch at x 1100, on the right, nor a touch while paused moves the yaw from
        // 12.5.
        Host.Touches(new Touch { position = new Vector2(1100, 100), deltaPosition = new Vector2(50, 0), phase = TouchPhase.Moved });
        Host.Frame();
        GameManager.isPause = true;
        Host.Touches(new Touch { position = new Vector2(100, 100), deltaPosition = new Vector2(50, 0), phase = TouchPhase.Moved });
        Host.Frame();
        Assert.Equal(12.5f, look.transform.localRotation.eulerAngles.y, 3);
        GameManager.isPause = false;
        // On a desktop platform the mouse turns the view instead: a Mouse X of 40 adds 40 * 0.25 =
        // 10, giving a yaw of 22.5.
        Host.Device(1280, 720, RuntimePlatform.WindowsEditor, 60);
        Host.Tap(100, 300);
        Host.Axis("Mouse X", 40);
        Host.Frame();
        Assert.Equal(22.5f, look.transform.localRotation.eulerAngles.y, 3);
    }

    /// <summary>
    /// Each angle is rounded to two places and wrapped, and adding 0f turns -0 into 0. That way
    /// 359.999 reads as 0 and the strings compare equal.
    /// </summary>
    static string Round(Vector3 v)
    {
        return new Vector3(MathF.Round(v.x, 2) % 360 + 0f, MathF.Round(v.y, 2) % 360 + 0f, MathF.Round(v.z, 2) % 360 + 0f).ToString();
    }
}
