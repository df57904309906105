/*
 * Carries a single Enabled flag, true until changed, which Court prints after a finished game.
 */
using UnityEngine;

public class BulletTime : MonoBehaviour
{
    public bool Enabled = true;
}
