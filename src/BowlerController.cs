/*
 * Empty behaviour; the bowler's look parts are made under its object.
 */
using UnityEngine;

public class BowlerController : MonoBehaviour
{
}
