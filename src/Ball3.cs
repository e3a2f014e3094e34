/*
 * Empty behaviour, the component type of the match scene's ball object.
 */
using UnityEngine;

public class Ball3 : MonoBehaviour
{
}
