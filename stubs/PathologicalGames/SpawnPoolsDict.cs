// Replacement for the pool plug-in's SpawnPoolsDict, which can't be had: the spawn pools by name.
using System.Collections.Generic;

namespace PathologicalGames
{
    public class SpawnPoolsDict : Dictionary<string, SpawnPool>
    {
    }
}
