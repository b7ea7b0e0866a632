/*
 * Carries only a public flag, which tests read through FindObjectOfType.
 */
using UnityEngine;

public class lock_target : MonoBehaviour
{
    public bool once;
}
