/*
 * Checks the spawn point. Activating it for a team plays only that team's kindness particles and
 * the respawn sound. Spawning emits particles, resetting leaves it incomplete, and disabling
 * deactivates its GameObject.
 */
using Xunit;

public class SpawnPointTests : SceneTest
{
    [Fact]
    public void ActivatingForTeamAPlaysItsKindnessParticlesAndTheRespawnSound()
    {
        var spawnPoint = scene.spawnPoint;
        // The sphere renderer starts disabled before any activation.
        Assert.False(spawnPoint.sphereRender.enabled);

        spawnPoint.ActivateForTeam(Vars.Team.A);
        Assert.True(spawnPoint.isActive);
        Assert.True(spawnPoint.kindnessParticlesA.isPlaying);
        Assert.False(spawnPoint.kindnessParticlesB.isPlaying);
        Assert.Equal(new[] { "FxSource plays Respawn, volume 0.5" }, Played());
    }

    [Fact]
    public void TeamBPlaysTheBParticles()
    {
        scene.spawnPoint.ActivateForTeam(Vars.Team.B);
        Assert.Equal(Vars.Team.B, scene.spawnPoint.Team);
        Assert.True(scene.spawnPoint.kindnessParticlesB.isPlaying);
        Assert.False(scene.spawnPoint.kindnessParticlesA.isPlaying);
    }

    [Fact]
    public void SpawningEmitsParticlesAResetPointIsNotCompleteAndDisableHidesIt()
    {
        var spawnPoint = scene.spawnPoint;
        spawnPoint.PlaySpawnAnimation();
        // One spawn animation is expected to emit 300 respawn particles.
        Assert.Equal(300, spawnPoint.respawnParticles.particleCount);

        spawnPoint.ResetForNewMatch();
        // After a reset for a new match the point must not report itself complete.
        Assert.False(spawnPoint.IsComplete);

        spawnPoint.Disable();
        Assert.False(spawnPoint.gameObject.activeSelf);
    }
}
