using UnityEngine;

public class GameController : MonoBehaviour
{
    private static GameController instance;

    public static GameController Instance { get { return instance; } }

    [SerializeField]
    private Timer timer;
    public Timer Timer { get { return timer; } }

    // The game is started while PlayState is the current state.
    public bool gameStarted
    {
        get { return GameStateMachine.Instance.IsCurrentState(GameStateMachine.Instance.PlayState); }
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        // GameStateMachine enters no state by itself, so the game opens on the menu here.
        GameStateMachine.Instance.TransitionToState(GameStateMachine.Instance.MenuState);
    }
}
