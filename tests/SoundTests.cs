/*
 * Checks the SoundManager. The first manager plays music at start and stays the Instance, effects
 * play on the fx source, and a null clip plays nothing.
 */
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
    [Fact]
    public void TheMusicPlaysAtStartAndASecondSoundManagerDestroysItself()
    {
        Assert.Same(scene.sound.Music, scene.sound.musicSource.clip);
        Assert.True(scene.sound.musicSource.isPlaying);

        var second = new GameObject("SecondSoundManager").AddComponent<SoundManager>();
        second.musicSource = new GameObject("SecondMusicSource").AddComponent<AudioSource>();
        second.Music = scene.sound.Music;
        // The second manager wakes after the first already holds Instance, so Instance stays the
        // first and the second's music never starts.
        PlayerLoop.Awake();
        PlayerLoop.Frame(0.5f);

        Assert.Same(scene.sound, SoundManager.Instance);
        Assert.False(second.musicSource.isPlaying);
    }

    [Fact]
    public void EachEffectPlaysAClipOfItsOwnSetOnTheFxSource()
    {
        var sound = SoundManager.Instance;
        sound.PlayGirlHi();
        sound.PlayBoyHi();
        sound.PlayDeath();
        sound.PlayAwkward();
        // Respawn is the one effect expected at half volume; the others play at full volume.
        sound.PlayRespawn();

        Assert.Equal(new[]
        {
            "FxSource plays GirlHi, volume 1",
            "FxSource plays BoyHi, volume 1",
            "FxSource plays Death, volume 1",
            "FxSource plays Awkward, volume 1",
            "FxSource plays Respawn, volume 0.5"
        }, Played());
    }

    [Fact]
    public void ANullSlotPlaysNothing()
    {
        // The only slot in this set is null, so whatever is picked plays nothing.
        scene.sound.Death = new AudioClip[] { null };
        scene.sound.PlayDeath();
        Assert.Empty(Played());
    }
}
