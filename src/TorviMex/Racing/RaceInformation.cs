/*
 * Serializable record of the current race setup: player and opponent prefabs, level and car
 * configuration, and scene name. Each setter overwrites one field, and Clear resets every
 * reference to null and the scene name to empty.
 */
using UnityEngine;

namespace TorviMex.Racing
{
	[System.Serializable]
	public class RaceInformation 
	{
		public GameObject PlayerPrefab;
		public GameObject[] OpponentsPrefabs;

		public RaceLevelConfig LevelConfig;
		public CarConfig CurrentCarConfig;

		public string SceneName = string.Empty;
				
		public void SetPlayerPrefab(GameObject prefab)
		{
			PlayerPrefab = prefab;
		}

		public void SetOpponentsPrefabs(GameObject[] prefabs)
		{
			OpponentsPrefabs = null;
			OpponentsPrefabs = prefabs;
		}

		public void SetLevelConfig(RaceLevelConfig config)
		{
			LevelConfig = config;
		}

		public void SetCurrentCarConfig(CarConfig config)
		{
			CurrentCarConfig = config;
		}

		public void SetSceneName(string name)
		{
			SceneName = name;
		}

		public void Clear()
		{
			PlayerPrefab = null;
			OpponentsPrefabs = null;

			LevelConfig = null;
			CurrentCarConfig = null;

			SceneName = string.Empty;
		}
	}
}
