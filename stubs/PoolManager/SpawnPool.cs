// Replaces the PoolManager plug-in's SpawnPool: a named pool, an object of its own.
using UnityEngine;

public class SpawnPool : MonoBehaviour
{
}
