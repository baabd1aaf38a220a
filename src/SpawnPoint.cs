/*
 * Holds one spawn point's team and active state, and derives completion progress from two
 * counters. ActivateForTeam sets the team before playing that team's particles and the respawn
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpawnPoint : MonoBehaviour
{
    private int             totalOpposingPlayerNum;
    private int             kindnessCount;

    [Tooltip("This turns off on awake, it's just to see easier in the scene editor")]
    public Renderer         sphereRender;

    [Header("particles")]
    public ParticleSystem   baseParticlesTeamA;
    public ParticleSystem   baseParticlesTeamB;
    public ParticleSystem   respawnParticles;
    public ParticleSystem   kindnessParticlesA;
    public ParticleSystem   kindnessParticlesB;

    public bool             isActive;
    public Vars.Team        Team;

    void Awake()
    {
        if (sphereRender != null)
        {
            sphereRender.enabled = false;
        }
    }

    public float PercentComplete
    {
        get
        {
            // The cast happens before dividing, so the result is fractional, e.g. 3 of 4 gives
            // 0.75. After ResetForNewMatch both counters are zero, so 0/0 yields NaN.
            return (float) kindnessCount / totalOpposingPlayerNum;
        }
    }

    public bool IsComplete
    {
        get
        {
            // A NaN progress value compares false here, so a freshly reset point is not complete.
            // Counts above the total, e.g. 5 of 4, still count as complete.
            return PercentComplete >= 1.0f;
        }
    }

    public void ResetForNewMatch()
    {
        totalOpposingPlayerNum = 0;
        kindnessCount = 0;
    }

    public void ActivateForTeam(Vars.Team team)
    {
        Team = team;
        isActive = true;

        // Team is assigned first because PlayKindnessAnimation picks its particles from Team.
        PlayKindnessAnimation();
        SoundManager.Instance.PlayRespawn();
    }

    public void PlaySpawnAnimation()
    {
        // Emit releases a burst of 300 particles at once.
        respawnParticles.Emit(300);
    }

    public void PlayKindnessAnimation()
    {
        // Any team other than A falls to the B particles.
        if (Team == Vars.Team.A)
        {
            kindnessParticlesA.Play();
        }
        else
        {
            kindnessParticlesB.Play();
        }
    }

    public void Disable()
    {
        gameObject.SetActive(false);
    }
}
