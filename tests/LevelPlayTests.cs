/*
 * Plays level scenes through Play and drives them with screen taps, Host.Frame and Host.Run, then
 * checks what they leave behind: the GUI items of the last frame in Host.drawn, sound names in
 * Host.played, scene-load reports, the prefs file and the static fields of GameManager and the
 * soldier scripts. Target puts a tagged box collider in the line of fire. The Soldier helpers
 * build enemy scripts outside the scene and set their fields by hand. Shared values such as
 * GameManager.isPlayerAttack, MAX_HEALTH or bestScore are set before Play or partway through a
 * test, because the scripts share them through static fields.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The level tests play the example's level scenes: the player looks down +z at a row of soldiers.
public class LevelPlayTests : EngineTest
{
    /// <summary>
    /// The Player object is looked up on every use, so after a reload this gives the new scene's
    /// GameManager and not the one from the destroyed scene.
    /// </summary>
    static GameManager Game { get { return GameObject.Find("Player").GetComponent<GameManager>(); } }

    // A tap on the fire button, which counts y from the bottom of the screen.
    static void Fire()
    {
        Tap(1190, 570);
    }

    static GameObject Target(string tag)
    {
        // The collider lets a shot hit the object, and the Animation lets death clips play on it.
        // At 3 units ahead on +z and 0.9 high, it sits where a fire tap lands while the player
        // faces its starting direction.
        var target = new GameObject("Target", typeof(BoxCollider), typeof(Animation)) { tag = tag };
        target.transform.position = new Vector3(0, 0.9f, 3);
        return target;
    }

    static float HealthBar()
    {
        // Single fails the test unless exactly one health bar item was drawn. The items come from
        // the last OnGUI pass, because the player loop clears Host.drawn each frame before OnGUI.
        return Host.drawn.Single(d => d.text == "lifebar_upper").rect.width;
    }

    [Fact]
    public void HudShowsScoreBestScoreHealthCrosshairAndButtons()
    {
        PlayerPrefs.SetInt("bestScore", 12);
        Play(1);
        Assert.True(new[] { "header_bg", "score", "best", "texTargetPointer", "redcross", "lifebar_lower", "shoot" }.All(Shows));
        // Only two labels are drawn: the current score 0, then the best score 12 stored in the
        // prefs before Play.
        Assert.Equal(new[] { "0", "12" }, Host.drawn.Where(d => d.kind == "label").Select(d => d.text));
        Assert.Equal(2, Host.drawn.Count(d => d.kind == "button"));
        // At the default health of 1000 the bar is 239 / 1.23 * 1.2, about 233.17 wide. Halving
        // MAX_HEALTH to 500 halves it to about 116.59, so the width scales with health.
        Assert.Equal(239 / 1.23f * 1.2f, HealthBar(), 2);
        GameManager.MAX_HEALTH = 500;
        // OnGUI needs one frame to draw the bar again with the new health.
        Host.Frame();
        Assert.Equal(239 / 1.23f * 1.2f / 2, HealthBar(), 2);
    }

    [Fact]
    public void FireShootsOncePerFireClipAndTheThirtiethRoundStartsTheReload()
    {
        Play(1);
        // Turned to face -z, the player shoots away from the soldiers ahead.
        Game.transform.rotation = Quaternion.Euler(0, 180, 0);
        Animation gun = Game.GunMachine.animation;
        // A 0.1-second Fire clip has ended by the end of each 0.1-second step, so every tap in the
        // loop below can shoot.
        gun["Fire"].length = 0.1f;
        Fire();
        Assert.True(Game.muzzleFlash.enabled && gun.IsPlaying("Fire"));
        Assert.Equal(new[] { "FireSound", "shellSound" }, Host.played);
        // A tap while the Fire clip still plays shoots nothing: the played sounds stay at two, and
        // the muzzle flash is already off one frame after it showed.
        Fire();
        Assert.Equal(2, Host.played.Count);
        Assert.False(Game.muzzleFlash.enabled);
        for (int round = 2; round <= 30; round++)
        {
            Host.Run(0.1f);
            Fire();
        }
        Assert.Equal(30, Host.played.Count(p => p == "FireSound"));
        Assert.True(gun.IsPlaying("Reload") && Host.played.Contains("ReloadSound"));
        // The reload is expected to end 4 seconds after the frame before the last tap, cut down to
        // a whole second; at a Time.time of 3.5 this gives (int)7.48 = 7. The run stops 0.1 second
        // short of that point, where both the fire tap and the scope tap are refused.
        int reloaded = (int)(Time.time - 1f / 60 + 4);
        Host.Run(reloaded - Time.time - 0.1f);
        Fire();
        Tap(1190, 400);
        Assert.Equal(30, Host.played.Count(p => p == "FireSound"));
        Assert.False(GameManager.isSnipper);
        // Once the reload is over, the next tap fires the thirty-first round.
        Host.Run(0.1f);
        Fire();
        Assert.Equal(31, Host.played.Count(p => p == "FireSound"));
    }

    [Theory]
    [InlineData("Enemy1", 1, "Daying_on_belt", 2.5f)]
    [InlineData("TopEnemy", 1, "Daying_on_back", 1.5f)]
    [InlineData("Enemy2", 10, "Daying_squat", 1.5f)]
    [InlineData("Enemy3", 10, "MRG_Daying_squat", 1.5f)]
    public void ShotEnemyScoresOnceWhileItsDeathClipPlaysAndGoesAfterIt(string tag, int points, string clip, float destroyed)
    {
        Play(1);
        GameObject enemy = Target(tag);
        // A 3-second death clip outlasts every delay in the data, so removal is timed against the
        // delay alone.
        enemy.animation[clip].length = 3;
        Fire();
        Assert.True(enemy.animation.IsPlaying(clip));
        Host.Run(1);
        // A second shot one second later, while the clip plays, adds no points.
        Fire();
        Assert.Equal(points, GameManager.score);
        // These runs bring the time since the shot to destroyed - 0.1 and then destroyed + 0.1.
        // For Enemy1 the body is still there at 2.4 seconds and gone at 2.6.
        Host.Run(destroyed - 1.1f);
        Assert.True(enemy);
        Host.Run(0.2f);
        Assert.False(enemy);
    }

    [Theory]
    [InlineData("Metal", "metalEffect", "metalSound")]
    [InlineData("Wood", "woodEffect", "woodSound")]
    [InlineData("Concrete", "concreteEffect", "concreteSound")]
    [InlineData("Water", "waterEffect", "waterSound")]
    [InlineData("EnemyHeli", "metalEffect", "metalSound")]
    public void ShotSurfaceShowsItsEffectAndPlaysItsSound(string tag, string effect, string sound)
    {
        Play(1);
        Target(tag);
        Fire();
        // Effects are found by their instance name, which is the prefab name followed by (Clone).
        Assert.True(GameObject.Find(effect + "(Clone)"));
        Assert.Contains(sound, Host.played);
        // Only the helicopter tag switches the heli smoke on, and no surface adds to the score.
        Assert.Equal(tag == "EnemyHeli", Game.enemyHeliSmoke.activeSelf);
        Assert.Equal(0, GameManager.score);
    }

    [Theory]
    [InlineData("Drum", "drumExplosionEffect")]
    [InlineData("Noofdrum", "HighdrumExplosionEffect")]
    public void ShotDrumExplodesAndLeavesFireHalfASecondLater(string tag, string explosion)
    {
        Play(1);
        GameObject drum = Target(tag);
        Fire();
        // The explosion and its sound come on the frame of the shot; within the next half second
        // the drum is gone and its fire effect appears.
        Assert.True(GameObject.Find(explosion + "(Clone)"));
        Assert.Contains("explosionSound", Host.played);
        Assert.False(GameObject.Find("drumFireEffect(Clone)"));
        Host.Run(0.5f);
        Assert.False(drum);
        Assert.True(GameObject.Find("drumFireEffect(Clone)"));
    }

    [Theory]
    [InlineData("HeliStandingEnemy")]
    [InlineData("HeliSittingEnemy")]
    public void HeliEnemyScores30OnTheFifthHit(string tag)
    {
        Play(1);
        Target(tag);
        // The hits are a second apart so the gun can fire each time. Four hits leave the score at
        // 0, and the fifth adds 30.
        for (int hit = 1; hit <= 4; hit++)
        {
            Fire();
            Host.Run(1);
        }
        Assert.Equal(0, GameManager.score);
        Fire();
        Assert.Equal(30, GameManager.score);
    }

    [Fact]
    public void ScopeButtonTogglesTheSniperView()
    {
        Play(1);
        // The scope button at (1190, 400) narrows the field of view to 5 and swaps the crosshair
        // for the sniper overlays. A second later the red scope mark turns green, and a second tap
        // brings the view back to 35.
        Tap(1190, 400);
        Assert.Equal(5, Game.camera.fieldOfView);
        Assert.True(Shows("texsnipperPointer") && Shows("texSnipper") && Shows("scopered"));
        Assert.False(Shows("texTargetPointer"));
        Host.Run(1);
        Assert.True(Shows("scopegreen") && !Shows("scopered"));
        Tap(1190, 400);
        Assert.Equal(35, Game.camera.fieldOfView);
        Assert.False(Shows("texsnipperPointer"));
    }

    [Fact]
    public void PauseStopsTheSoldiersAndTheDialogSetsSensitivityResumesAndGoesToTheMenu()
    {
        // Set before Play, so the soldiers start as they do before the player has fired.
        GameManager.isPlayerAttack = false;
        Play(1);
        Host.Run(1);
        Transform soldier = GameObject.Find("Soldier").transform;
        // The pause button at (50, 35) mutes the listener, stores Pause = 1 in the prefs and holds
        // the soldier in place.
        Tap(50, 35);
        Assert.True(GameManager.isPause && Shows("bg_pause"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, PlayerPrefs.GetInt("Pause"));
        Vector3 position = soldier.position;
        Host.Run(1);
        Assert.Equal(position, soldier.position);
        // The slider spans 281.6 pixels starting at x 384, so a tap at 384 + 0.75 * 281.6 = 595.2
        // sets Sliderval to 0.75.
        Tap(384 + 0.75f * 281.6f, 600);
        Assert.Equal(0.75f, GameManager.Sliderval, 2);
        // Resume at (736, 200) brings the volume back to 3. Once SoundOn is saved as False, a
        // later resume keeps the volume at 0.
        Tap(736, 200);
        Assert.False(GameManager.isPause);
        Assert.Equal(3, AudioListener.volume);
        Host.Run(0.5f);
        Assert.NotEqual(position, soldier.position);
        PlayerPrefs.SetString("SoundOn", "False");
        Tap(50, 35);
        Tap(736, 200);
        Assert.Equal(0, AudioListener.volume);
        Tap(50, 35);
        // The menu button of the pause dialog loads scene 0.
        Tap(620, 386);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Theory]
    [InlineData(1, 0)]
    [InlineData(2, 8)]
    [InlineData(3, 18)]
    [InlineData(4, 30)]
    [InlineData(5, 45)]
    public void RestartFromPauseOrGameOverStartsTheLevelAtItsStartingScore(int level, int start)
    {
        Play(level);
        // One point above the level's starting score makes a reset visible; level 3, for example,
        // drops from 19 back to 18. These starting scores equal the previous level's target in the
        // success theory below.
        GameManager.score = start + 1;
        Tap(50, 35);
        // Restart sits at (680, 290) on both the pause dialog and the game over screen.
        Tap(680, 290);
        Assert.Equal(start, GameManager.score);
        GameManager.score = start + 1;
        // Zero health ends the game on the next frame.
        GameManager.MAX_HEALTH = 0;
        Host.Frame();
        Tap(680, 290);
        Assert.Equal(start, GameManager.score);
        // Play and the two restarts each load the level, which makes three loads.
        Assert.Equal(3, Host.reports.Count(r => r == "loaded scene " + level));
    }

    [Fact]
    public void DeathSavesOnlyABeatenBestScoreAndShowsTheGameOverScreen()
    {
        PlayerPrefs.SetInt("bestScore", 3);
        Play(1);
        GameManager.score = 5;
        GameManager.MAX_HEALTH = 0;
        Host.Frame();
        Assert.True(Shows("bg_gameover"));
        // The beaten best score of 5 is written to the prefs file as key, type and value separated
        // by tabs.
        Assert.Contains("bestScore\tint\t5", File.ReadAllText(Prefs));
        Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
        Assert.False(Game.Player_Gun.activeSelf || Game.Script.enabled);
        // (563, 461) is the menu button of the game over screen.
        Tap(563, 461);
        Assert.Equal(0, Application.loadedLevel);
        // Clearing the static best score leaves 40 in the prefs as the only best score, and a
        // score of 35 must not overwrite it.
        GameManager.bestScore = 0;
        PlayerPrefs.SetInt("bestScore", 40);
        Play(1);
        GameManager.score = 35;
        GameManager.MAX_HEALTH = 0;
        Host.Frame();
        Assert.Equal(40, PlayerPrefs.GetInt("bestScore"));
    }

    [Theory]
    [InlineData(1, 8)]
    [InlineData(2, 18)]
    [InlineData(3, 30)]
    [InlineData(4, 45)]
    [InlineData(5, 65)]
    public void PassingTheTargetShowsTheSuccessScreen2SecondsLaterAndNextPlaysOn(int level, int target)
    {
        Play(level);
        // Three short of the target, one Enemy2 shot worth 10 passes it; on level 1 the score goes
        // from 5 to 15.
        GameManager.score = target - 3;
        Target("Enemy2");
        Fire();
        Assert.Equal(target + 7, GameManager.score);
        // At 1.9 seconds the controls are already off, but the success screen only appears after 2
        // seconds.
        Host.Run(1.9f);
        Assert.False(Game.ScriptController.enabled);
        Assert.False(Shows("bg_successful"));
        Host.Run(0.2f);
        Assert.True(Shows("bg_successful"));
        Assert.Contains("level" + level + "cleared\tstring\tTrue", File.ReadAllText(Prefs));
        // Every level saves its cleared flag, but only level 1 sets LevelClear to 1.
        Assert.Equal(level == 1 ? 1 : 0, PlayerPrefs.GetInt("LevelClear"));
        // Next at (728, 236) loads the following level at a score equal to this level's target.
        // Level 5 stays loaded and keeps its score.
        Tap(728, 236);
        Assert.Equal(level < 5 ? level + 1 : level, Application.loadedLevel);
        Assert.Equal(level < 5 ? target : target + 7, GameManager.score);
    }

    [Fact]
    public void SuccessScreenRestartsTheLevelFromItsStartingScoreOrGoesToTheMenu()
    {
        Play(3);
        // A score of 30 already meets level 3's target, so the success screen is up after 2.1
        // seconds. Its restart button at (652, 346) reloads the level at 18, and its menu button
        // at (577, 466) loads scene 0.
        GameManager.score = 30;
        Host.Run(2.1f);
        Tap(652, 346);
        Assert.Equal(18, GameManager.score);
        Assert.Equal(2, Host.reports.Count(r => r == "loaded scene 3"));
        GameManager.score = 30;
        Host.Run(2.1f);
        Tap(577, 466);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void SoldierWalksUpStopsAndAttacksFrom20SecondsLater()
    {
        GameManager.isPlayerAttack = false;
        Play(1);
        Host.Frame();
        Transform soldier = GameObject.Find("Soldier").transform;
        AudioSource fireSound = GameObject.Find("EnemyFireSound").audio;
        // The enemy fire sound stays muted until about 3 seconds in. By then the soldier faces
        // about 180 degrees, toward the player, and has walked to between z 7 and z 8.
        Host.Run(2.9f);
        Assert.True(fireSound.mute);
        Host.Run(0.2f);
        Assert.False(fireSound.mute);
        Assert.InRange(soldier.eulerAngles.y, 179, 182);
        Assert.InRange(soldier.position.z, 7, 8);
        // The soldier stops walking by 11 seconds and stays put. Health holds at 1000 until 28.6
        // seconds and has lost 0.2 by 31.6.
        Host.Run(8);
        float z = soldier.position.z;
        Host.Run(17.5f);
        Assert.Equal(z, soldier.position.z);
        Assert.Equal(1000, GameManager.MAX_HEALTH);
        Host.Run(3);
        Assert.Equal(999.8f, GameManager.MAX_HEALTH, 3);
        // The second of the row is dying, as a shot leaves it, when its first attack falls due, and hits nothing.
        Animation[] row = GameObject.Find("Level1").GetComponentsInChildren(typeof(SoldierAI)).Select(s => s.animation).ToArray();
        row[1]["Daying_on_belt"].layer = 2;
        row[1].Play("Daying_on_belt");
        Host.Run(1.2f);
        Assert.Equal(999.8f, GameManager.MAX_HEALTH, 3);
        // The last of the row has no attack queued yet, which would stop its idle clip.
        Animation last = row.Last();
        // With zero health the last soldier still plays its idle clip, and pausing then stops all
        // of its clips.
        GameManager.MAX_HEALTH = 0;
        Host.Frame();
        Assert.True(last.IsPlaying("idleAnim"));
        GameManager.isPause = true;
        Host.Frame();
        Assert.False(last.isPlaying);
    }

    [Fact]
    public void SoldierStartedAfterThePlayerFiredBlinksItsFireEffectAndWalksUp()
    {
        GameManager.isPlayerAttack = true;
        Play(1);
        GameObject effect = GameObject.Find("FireEffect");
        Transform soldier = GameObject.Find("Soldier").transform;
        Assert.True(effect.activeSelf);
        // Once the player has fired, the soldier's fire effect blinks: it is off by 0.75 seconds
        // and on again by 1.45. Within about 11 seconds the soldier halts 1.9 to 2 units from the
        // player.
        Host.Run(0.75f);
        Assert.False(effect.activeSelf);
        Host.Run(0.7f);
        Assert.True(effect.activeSelf);
        Host.Run(10);
        float z = soldier.position.z;
        Host.Run(1);
        Assert.Equal(z, soldier.position.z);
        Assert.InRange(Vector3.Distance(soldier.position, GameObject.Find("Player").transform.position), 1.9f, 2);
    }

    // A soldier as a scene holds it: collider, rigidbody without gravity, animation, audio, its script.
    static T Soldier<T>(string name, Vector3 position) where T : MonoBehaviour
    {
        var soldier = new GameObject(name, typeof(CapsuleCollider), typeof(Rigidbody), typeof(Animation), typeof(AudioSource), typeof(T));
        soldier.rigidbody.useGravity = false;
        soldier.transform.position = position;
        T ai = soldier.GetComponent<T>();
        Scenes.Inspect(ai);
        return ai;
    }

    static StairSoldierAI StairSoldier(float x)
    {
        // Each stair soldier starts at y -2, z -5 on its own x. The stair top is just above and
        // ahead of it, and the landing is at z -1.
        var ai = Soldier<StairSoldierAI>("StairSoldier", new Vector3(x, -2, -5));
        ai.model = ai.posGo = ai.transform;
        ai.flame = new GameObject("Flame");
        (ai.player = new GameObject("StairTop").transform).position = new Vector3(x, 1, -4.6f);
        (ai.player2 = new GameObject("Landing").transform).position = new Vector3(x, 0.5f, -1);
        ai.attackDist = 0.6f;
        ai.runDistance = 1;
        return ai;
    }

    [Fact]
    public void StairSoldierClimbsRunsToItsLandingAndAttacksEveryFrame()
    {
        Play(1);
        StairSoldierAI climber = StairSoldier(0), faller = StairSoldier(20);
        Host.Run(0.5f);
        Assert.True(climber.transform.position.y > -1.7f);
        // A soldier playing its death clip on the stairs moves down and toward lower x instead of
        // climbing.
        faller.animation.Play("Daying_on_belt");
        Vector3 top = faller.transform.position;
        Host.Run(0.5f);
        Assert.True(faller.transform.position.y < top.y && faller.transform.position.x < top.x);
        // After six more seconds the climber has left the stairs and stands near z -2, taking 0.08
        // health each frame.
        Host.Run(6);
        Assert.False(climber.climbUp);
        Assert.Equal(-2, climber.transform.position.z, 1);
        float health = GameManager.MAX_HEALTH;
        Host.Frame();
        Assert.Equal(health - 0.08f, GameManager.MAX_HEALTH, 3);
        Dying(climber.animation, "Daying_on_back");
    }

    // A soldier that a shot leaves dying takes no more health.
    static void Dying(Animation soldier, string clip)
    {
        soldier[clip].layer = 3;
        soldier.Play(clip);
        float health = GameManager.MAX_HEALTH;
        // One frame is enough for an attacking soldier to land a hit, as the 0.08 loss per frame
        // shows. Health that stays the same therefore means the dying soldier made no attack.
        Host.Frame();
        Assert.Equal(health, GameManager.MAX_HEALTH);
    }

    [Fact]
    public void HeliSoldierWalksUpAndAttacksEveryFrame()
    {
        Play(1);
        var ai = Soldier<HeliSoldierAttackAI>("HeliSoldier", new Vector3(-6, 0, 0));
        Transform soldier = ai.transform;
        ai.player = Game.transform;
        ai.model = ai.posGo = soldier;
        ai.flame = new GameObject("Flame");
        ai.attackDist = 2;
        // In 5.5 seconds the heli soldier walks from x -6 to about x -2, and from then on it takes
        // 0.08 health each frame.
        Host.Run(5.5f);
        Assert.Equal(-2, soldier.position.x, 1);
        float health = GameManager.MAX_HEALTH;
        Host.Frame();
        Assert.Equal(health - 0.08f, GameManager.MAX_HEALTH, 3);
        Dying(ai.animation, "Daying_squat");
    }

    [Fact]
    public void RocketSoldierFiresAtOnceAndEvery10SecondsAndItsRocketsStopAtThePlayerOrMetal()
    {
        Play(1);
        RocketSoldierAI.isRocketFire = false;
        var gun = new GameObject("Marine_Troop_RocketGun");
        new GameObject("Rocket", typeof(TrailRenderer), typeof(RocketCollision)).transform.parent = gun.transform;
        Object.Instantiate(gun, Vector3.zero, Quaternion.identity);
        GameObject soldier = RocketSoldier(20);
        // Frames run until the first rocket exists. By then the soldier has come within 5 units of
        // the origin and played one footstep.
        while (!GameObject.Find("Rocket(Clone)"))
            Host.Frame();
        Assert.True(Vector3.Distance(soldier.transform.position, Vector3.zero) <= 5);
        Assert.Single(Host.played, "zombieFootStep");
        Assert.Equal(1000, GameManager.MAX_HEALTH);
        // The rocket reaches the player within 1.5 seconds: it takes 1 health, sets isRocketFire
        // and disappears.
        Host.Run(1.5f);
        Assert.True(RocketSoldierAI.isRocketFire);
        Assert.Equal(999, GameManager.MAX_HEALTH);
        Assert.False(GameObject.Find("Rocket(Clone)"));
        RocketSoldierAI.isRocketFire = false;
        var metal = new GameObject("Metal", typeof(BoxCollider)) { tag = "Metal" };
        // Halfway between the soldier and the origin and 0.4 up, the metal block lies in the next
        // rocket's path.
        metal.transform.position = soldier.transform.position / 2 + new Vector3(0, 0.4f, 0);
        // The next rocket follows 10 seconds after the first: there is none at 9.9 seconds and one
        // at 10.1. The metal stops it, so health stays at 999.
        Host.Run(8.4f);
        Assert.False(GameObject.Find("Rocket(Clone)"));
        Host.Run(0.2f);
        Assert.True(GameObject.Find("Rocket(Clone)"));
        Host.Run(1.5f);
        Assert.False(GameObject.Find("Rocket(Clone)") || RocketSoldierAI.isRocketFire);
        Assert.Equal(999, GameManager.MAX_HEALTH);
        // Ten paused seconds fire no rocket, and the first frame after the pause fires one at
        // once.
        GameManager.isPause = true;
        Host.Run(10);
        GameManager.isPause = false;
        Assert.False(GameObject.Find("Rocket(Clone)"));
        Host.Frame();
        Assert.True(GameObject.Find("Rocket(Clone)"));
        // A second soldier walks up while the first one dies. It adds a Rigidbody to the template rocket again; Unity refuses it, so this rocket flies level too.
        soldier.animation["MRG_Daying_squat"].length = 10;
        soldier.animation.Play("MRG_Daying_squat");
        RocketSoldier(-40);
        Host.Run(5.5f);
        Assert.Equal(998, GameManager.MAX_HEALTH);
        Assert.True(RocketSoldierAI.isRocketFire);
    }

    static GameObject RocketSoldier(float x)
    {
        var ai = Soldier<RocketSoldierAI>("MRG_Troop_RS", new Vector3(x, 0, 0));
        ai.player = Game.transform;
        ai.model = ai.transform;
        // The rocket start point is the soldier's own object, so its rockets leave from its
        // position.
        ai.rocketPostion = ai.gameObject;
        return ai.gameObject;
    }
}
