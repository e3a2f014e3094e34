/*
 * Empty behaviour, placed on its own object in the match scene.
 */
using UnityEngine;

public class BodyHit1 : MonoBehaviour
{
}
