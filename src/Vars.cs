/*
 * Holds shared enums; the Team values A and B are 0 and 1.
 */
using UnityEngine;

public class Vars
{
    public enum Team
    {
        A = 0,
        B = 1
    };

}
