/*
 * Builds the whole test scene in code, giving each script its own GameObject and wiring every
 * field the scripts read. PlayerLoop.Clear is called before any object is made. The three canvases
 * and the three state components are paired by index: Menu, ReadyUp, Play. Each canvas is handed
 * to its state, and each state is handed to the machine through private fields set by reflection.
 * Public fields on the timer, UI, sound manager, spawn point and hand are assigned directly, and
 * the tests reach every object through this class's fields.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene, as the editor would load it: an object for each script, with its fields set, the
/// private [SerializeField] ones too. Scenes are not written here, so the scene is built in code.
/// </summary>
public class GameScene
{
    public GameStateMachine machine;
    public CanvasGroup[] canvases;
    public Timer timer;
    public UIController ui;
    public SoundManager sound;
    public SpawnPoint spawnPoint;
    public Wave hand;

    public GameScene()
    {
        PlayerLoop.Clear();

        machine = Make<GameStateMachine>("GameStateMachine");
        canvases = new[] { Make<CanvasGroup>("Menu"), Make<CanvasGroup>("ReadyUp"), Make<CanvasGroup>("Play") };
        // All three states sit on the machine's GameObject, and their order must match the
        // canvases array, since canvas 0, 1 and 2 are checked against menu, ready-up and play.
        var states = new GameState[] { machine.gameObject.AddComponent<MenuState>(), machine.gameObject.AddComponent<ReadyUpState>(), machine.gameObject.AddComponent<PlayState>() };
        for (int i = 0; i < states.Length; i++)
        {
            // Each canvas is hidden until its state is entered.
            canvases[i].gameObject.SetActive(false);
            Set(states[i], "rootCanvas", canvases[i]);
        }
        // Fields are looked up by name, so a renamed field makes GetField return null and the
        // SetValue call throw.
        Set(machine, "menuState", states[0]);
        Set(machine, "readyUpState", states[1]);
        Set(machine, "playState", states[2]);

        timer = Make<Timer>("Timer");
        // Tests subtract frame time from this start value; for example, 125.7 - 0.5 = 125.2
        // seconds is expected to read 02:05.
        timer.timeRemaining = 125.7f;
        // The GameController keeps no field here; its only setup is pointing its private timer at
        // the same Timer the tests read.
        Set(Make<GameController>("GameController"), "timer", timer);

        ui = Make<UIController>("UIController");
        // intro and score are plain GameObjects rather than components, so they are made directly
        // instead of through Make.
        ui.intro = new GameObject("Intro");
        ui.score = new GameObject("Score");
        ui.centerText = Make<Text>("CenterText");
        ui.timeRemainingText = Make<Text>("TimeRemainingText");
        ui.TeamAScoreText = Make<Text>("TeamAScoreText");
        ui.TeamBScoreText = Make<Text>("TeamBScoreText");

        sound = Make<SoundManager>("SoundManager");
        sound.musicSource = Make<AudioSource>("MusicSource");
        sound.fxSource = Make<AudioSource>("FxSource");
        sound.Music = Clip("Music");
        // Each effect set holds a single named clip, so whichever clip is taken from a set is
        // known and shows up by name when played.
        sound.GirlHi = new[] { Clip("GirlHi") };
        sound.BoyHi = new[] { Clip("BoyHi") };
        sound.Respawn = Clip("Respawn");
        sound.Death = new[] { Clip("Death") };
        sound.awkward = new[] { Clip("Awkward") };

        spawnPoint = Make<SpawnPoint>("SpawnPoint");
        spawnPoint.sphereRender = Make<Renderer>("Sphere");
        spawnPoint.baseParticlesTeamA = Make<ParticleSystem>("BaseParticlesTeamA");
        spawnPoint.baseParticlesTeamB = Make<ParticleSystem>("BaseParticlesTeamB");
        spawnPoint.respawnParticles = Make<ParticleSystem>("RespawnParticles");
        spawnPoint.kindnessParticlesA = Make<ParticleSystem>("KindnessParticlesA");
        spawnPoint.kindnessParticlesB = Make<ParticleSystem>("KindnessParticlesB");

        hand = Make<Wave>("Hand");
    }

    /// <summary>
    /// Each call makes a fresh GameObject named after the argument, so no two components share an
    /// object.
    /// </summary>
    static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    /// <summary>
    /// Only non-public instance fields are matched, which is why public fields above are assigned
    /// directly.
    /// </summary>
    static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }
}
