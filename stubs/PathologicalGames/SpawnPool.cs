// Replacement for the pool plug-in's SpawnPool component, which can't be had: a pool in the scene,
// empty here.
using UnityEngine;

namespace PathologicalGames
{
    public class SpawnPool : MonoBehaviour
    {
    }
}
