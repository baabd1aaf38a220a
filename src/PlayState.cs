/*
 * Shows the play canvas group when the state is entered and hides it on exit; both per-frame hooks
 * just call the empty base methods.
 */
using UnityEngine;

public class PlayState : GameState
{
    [SerializeField]
    private CanvasGroup rootCanvas;

    public override void EnterState(GameStateMachine context)
    {
        rootCanvas.gameObject.SetActive(true);
        rootCanvas.interactable = true;
        rootCanvas.alpha = 1;
    }

    public override void ExitState(GameStateMachine context)
    {
        // Exit mirrors EnterState in reverse order: interaction off, alpha zero, then the object
        // is deactivated.
        rootCanvas.interactable = false;
        rootCanvas.alpha = 0;
        rootCanvas.gameObject.SetActive(false);
    }

    public override void DoUpdate(GameStateMachine context)
    {
        base.DoUpdate(context);
    }

    public override void DoLateUpdate(GameStateMachine context)
    {
        base.DoLateUpdate(context);
    }
}
