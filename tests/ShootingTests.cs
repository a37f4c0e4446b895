/*
 * Runs the shooting scene through pause and resume commands and by turning on attackers and
 * bullets, then checks the panels, timeScale, health values, damage log lines and the spawned hit
 * effects. Waits advance the game, so hits can land or be held back by pause.
 */
using SilverAI.Core;
using SilverAI.Extensions.UFPSBridge;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShootingTests : SceneTest
{
    [Fact]
    public void PauseStopsTheGameAndResumeBringsItBack()
    {
        Run("Shooting", "GameManagerScript.Pause");
        Assert.True(Object("PausePannel").activeSelf);
        Assert.False(Find<Button>("PauseButton").interactable);
        Assert.False(Object("ActionCam").activeSelf);
        // Pausing also disables the pause button and hides the action camera until Resume restores
        // them.
        Assert.Equal(0, Time.timeScale);

        Run(null, "GameManagerScript.Resume");
        Assert.False(Object("PausePannel").activeSelf);
        Assert.True(Find<Button>("PauseButton").interactable);
        Assert.True(Object("ActionCam").activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HitsWaitWhilePausedAndAreLoggedAfterResume()
    {
        string log = Run("Shooting", "GameManagerScript.Pause", "on Attacker1", "wait 2");
        // No damage is logged while paused, even after two seconds; the 200 hit lands one second
        // after Resume.
        Assert.DoesNotContain("TOOK DAMAGE", log);
        log = Run(null, "GameManagerScript.Resume", "wait 1");
        Assert.Contains("TOOK DAMAGE, damage amount = 200", log);
    }

    [Fact]
    public void AttackersHurtThePlayerUntilTheSceneRestarts()
    {
        Run("Shooting", "show");
        Health player = Find<Health>("Player");
        Assert.Equal(500, player.health);
        Assert.Equal("HEALTH: 100%", Find<Text>("HealthLabel").text);

        string log = Run(null, "on Attacker1", "wait 1");
        // The player starts at 500, shown as 100%; one attacker hit of 200 leaves 300/500 = 60%.
        Assert.Equal("HEALTH: 60%", Find<Text>("HealthLabel").text);
        Assert.Contains("TOOK DAMAGE, damage amount = 200", log);

        Run(null, "on Attacker2", "on Attacker3", "wait 0.2");
        // The held Health reference tests false once its object is gone, and the reloaded scene
        // has a new Player back at 500.
        Assert.False(player);
        Assert.Equal("Shooting", ActiveScene);
        Assert.Equal(500, Find<Health>("Player").health);
    }

    [Fact]
    public void PlayerBulletHitsTheTargetAhead()
    {
        string log = Run("Shooting", "on Bullet1", "wait 1");
        // The 75 damage takes Target1 from 100 to 25, while Target2 behind it is untouched.
        Assert.Equal(25, Find<Health>("Target1").health);
        Assert.Equal(100, Find<Health>("Target2").health);
        Assert.Contains("TOOK DAMAGE, damage amount = 75", log);
        Assert.Null(Object("Bullet1"));
        Assert.Equal(9.5f, Object("HitEffect(Clone)").transform.position.z);
    }

    [Fact]
    public void BulletKillsOnAnInstantKillAreaAndSparesWhatItsRayMisses()
    {
        Run("Shooting");
        // Shortening the hit distance to 5 makes Bullet1 miss Target1, yet the bullet is still
        // removed and a single hit effect appears.
        Find<UFPSPlayerBulletDamageAddon>("Bullet1").hitDistance = 5;
        Run(null, "on Bullet1", "on Bullet2");
        Assert.Equal(100, Find<Health>("Target1").health);
        Assert.Null(Object("Bullet1"));
        Assert.Single(Engine.Objects, o => o.name == "HitEffect(Clone)");

        Health target = Find<Health>("Target2");
        Assert.False(target.alive);
        // Bullet2 on the instant-kill area deals 9999, leaving 100 - 9999 = -9899, with no chance
        // of revive.
        Assert.Equal(100 - 9999, target.health);
        Assert.Equal(0, Find<DeathEffectsBasic>("Target2").chanceOfRevive);
    }
}
