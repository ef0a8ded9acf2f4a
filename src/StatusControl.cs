/*
 * Holds one ActionStatus, ROMA or OTHERCHURCH; the "001" scene sets ROMA.
 */
using UnityEngine;

public class StatusControl : MonoBehaviour
{
    public enum ActionStatus { ROMA, OTHERCHURCH }

    public ActionStatus Status;
}
