/*
 * Shows the menu canvas group on entry and hides it on exit; the per-frame hooks only defer to the
 * empty base behavior.
 */
using UnityEngine;

public class MenuState : GameState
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
        // Turns off interaction and alpha before deactivating, the reverse of the order used on
        // entry.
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
