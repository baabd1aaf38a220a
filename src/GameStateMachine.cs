/*
 * Holds the three serialized states, initializes them on Start, and forwards each frame's Update
 * and LateUpdate to the current state. A transition calls ExitState on the old state, then
 * EnterState on the new one. Until the first transition, currentState is null and no per-frame
 * hook runs.
 */
using UnityEngine;

public class GameStateMachine : MonoBehaviour
{
    private static GameStateMachine instance;

    public static GameStateMachine Instance { get { return instance; } }

    [SerializeField]
    private MenuState menuState;
    public MenuState MenuState { get { return menuState; } }

    [SerializeField]
    private ReadyUpState readyUpState;
    public ReadyUpState ReadyUpState { get { return readyUpState; } }

    [SerializeField]
    private PlayState playState;
    public PlayState PlayState { get { return playState; } }

    private void Init()
    {
        menuState.Init(this);
        readyUpState.Init(this);
        playState.Init(this);
    }

    GameState currentState = null;

    public bool IsCurrentState(GameState state)
    {
        return state == currentState;
    }

    bool performingTransition = false;

    public void TransitionToState(GameState targetState)
    {
        TransitionToStateCoroutine(targetState);
    }

    void TransitionToStateCoroutine(GameState targetState)
    {
        // Ignores a null target, a transition to the state that is already current, and any call
        // made from inside an ExitState or EnterState hook.
        if (performingTransition == false && targetState != currentState && targetState != null)
        {
            performingTransition = true;

            if (currentState != null)
            {
                currentState.ExitState(this);
            }

            // Assigned before EnterState so IsCurrentState already reports the new state during
            // its own entry.
            currentState = targetState;
            currentState.EnterState(this);

            performingTransition = false;
        }
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        Init();
    }

    void Update()
    {
        if (currentState != null)
        {
            currentState.DoUpdate(this);
        }
    }

    void LateUpdate()
    {
        if (currentState != null)
        {
            currentState.DoLateUpdate(this);
        }
    }
}
