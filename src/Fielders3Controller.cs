/*
 * Empty behaviour, placed on its own object in the match scene.
 */
using UnityEngine;

public class Fielders3Controller : MonoBehaviour
{
}
