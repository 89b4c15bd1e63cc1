/*
 * A MonoBehaviour named AI that declares no fields or methods.
 */
using UnityEngine;

public class AI : MonoBehaviour
{
}
