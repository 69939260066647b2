/*
 * One leaderboard row holding a name and a score, which Leaderboard reads, shifts and overwrites.
 */
using UnityEngine;
using UnityEngine.UI;

public class RunnerRecord : MonoBehaviour
{
    public string Nombre;
    public float record;
}
