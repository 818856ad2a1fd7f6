/*
 * Shows exactly one of two scene objects according to the race direction stored in the shared
 * database asset. Awake loads the database from Resources when none is assigned in the inspector,
 * so Start can read the level's DirectionType and toggle the pair; a missing object is simply
 * skipped.
 */
using UnityEngine;

namespace TorviMex.Racing{
	public class PoliceManager : MonoBehaviour {

		private DirectionType direction;

		public RaceGameDatabase Database;

		public GameObject Direction_Normal;
		public GameObject Direction_Reverse;


		private void Awake()
		{
			if(Database == null)
				Database = (RaceGameDatabase)Resources.Load("RaceGameDatabase");
		}

		void Start () 
		{
			direction = Database.RaceInformation.LevelConfig.DirectionType;

			HandleDirections();
		}


		private void HandleDirections()
		{
			switch(direction)
			{
				case DirectionType.Normal:
					if(Direction_Normal != null)
						Direction_Normal.SetActive(true);

					if(Direction_Reverse != null)
						Direction_Reverse.SetActive(false);
					break;
				case DirectionType.Reverse:
					if(Direction_Normal != null)
						Direction_Normal.SetActive(false);

					if(Direction_Reverse != null)
						Direction_Reverse.SetActive(true);

					break;
			}
		}
	}
}
