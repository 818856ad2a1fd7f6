using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
/* Main class used to store and operate on Unity prefab pools used by SpawnPool instances. */
public static class PoolManager
{
	/* Provides a Dictionary interface to SpawnPool (MonoBehaviours). */
	public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
}
}
