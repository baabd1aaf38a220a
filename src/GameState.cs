/*
 * Base class for game states: each hook is an empty virtual method, so a subclass overrides only
 * the phases it needs.
 */
using UnityEngine;

public class GameState : MonoBehaviour
{
    public virtual void Init(GameStateMachine context)
    {

    }

    public virtual void Splash(GameStateMachine context)
    {

    }

    public virtual void EnterState(GameStateMachine context)
    {
    }

    public virtual void ExitState(GameStateMachine context)
    {
    }

    public virtual void DoUpdate(GameStateMachine context)
    {
    }

    public virtual void DoLateUpdate(GameStateMachine context)
    {
    }
}
