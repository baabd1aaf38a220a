/*
 * Puts a transform into a waving pose with a looping iTween rotation and restores the saved local
 * pose on EndWave. StartWave returns false while a wave is already running, so waves do not stack.
 */
using UnityEngine;

public class Wave : MonoBehaviour
{
    Quaternion startingRot;
    Vector3 startingPos;
    Vector3 startingScale;
    bool waving;

    // Use this for initialization

    void Start()
    {
        // Captured once in Start; EndWave restores these values, so any change to the rest pose
        // made after Start is lost at the next EndWave.
        startingRot = transform.localRotation;
        startingPos = transform.localPosition;
        startingScale = transform.localScale;
    }

    public bool StartWave()
    {
        if (!waving)
        {
            waving = true;
            transform.localRotation = Quaternion.Euler(-171.0f, 87.0f, -47.0f);
            transform.localPosition = transform.localPosition - new Vector3(0, 0, -1.0f);
            transform.localScale = transform.localScale * 3.0f;
            iTween.RotateFrom(gameObject, iTween.Hash("name", "wave", "islocal", true, "loopType", iTween.LoopType.pingPong,
                "time", 0.1f, "x", 75, "easeType", iTween.EaseType.easeOutCubic));
            return true;
        }
        else
        {
            return false;
        }
        
    }

    public bool IsWaving() { return waving;  }

    public void EndWave()
    {
        transform.localScale = transform.localScale * 5.0f;
        // Stops the named looping tweens before the pose is reset, so they no longer drive the
        // rotation afterwards.
        iTween.StopByName(gameObject, "wave");
        iTween.StopByName(gameObject, "shake");
        transform.localRotation = startingRot;
        transform.localPosition = startingPos;
        transform.localScale = startingScale;
        waving = false;
    }
}
