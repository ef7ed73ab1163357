/*
 * Declares a MonoBehaviour component named DamagePopupCtrl that has no members.
 */
using UnityEngine;

namespace Next
{
    public class DamagePopupCtrl : MonoBehaviour 
    {
    }
}
