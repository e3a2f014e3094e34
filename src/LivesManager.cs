/*
 * Empty behaviour that other controllers take through their Init methods.
 */
using UnityEngine;

public class LivesManager : MonoBehaviour
{
}
