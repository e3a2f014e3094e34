/*
 * Empty behaviour, placed on the match scene's canvas.
 */
using UnityEngine;

public class SaveMe_UI : MonoBehaviour
{
}
