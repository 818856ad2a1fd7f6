/*
 * Builds rosters of race opponents from data set in the inspector: random names drawn from name
 * lists, random prefabs and colors, and a difficulty with a matching numeric factor.
 * GenerateListOfOpponents drives the process. It asks ListOfGeneratedNames for distinct names,
 * which calls GenerateName repeatedly and filters the results through CheckForDuplicate. It then
 * fills the prefab and color arrays and assembles one OpponentInformation for each slot.
 */
using UnityEngine;

namespace TorviMex.Racing{	
	[System.Serializable]
	public class OpponentGenerator {

		public NameList[] Lists;
		public OpponentInformation[] Opponents;

		public GameObject[] OpponentsPrefabs;
		public Color[] Colors;

		/// <summary>
		/// Picks a random list, then a random entry in it; Random.Range with int arguments excludes
		/// the upper bound, so indices stay in 0..Length-1.
		/// </summary>
		public string GenerateName()
		{
			if(Lists == null || Lists.Length <= 0)
				return string.Empty;

			string tmp = string.Empty;
			int listCount = Lists.Length;
			int rand = 0;
			string[] list = null;

			rand = Random.Range(0,listCount);

			if(Lists[rand] != null)
				list = Lists[rand].ListOFNames;
			else
			{
				rand--;
				list = Lists[rand].ListOFNames;
			}

			rand = Random.Range(0,list.Length);
		
			if(list[rand] != null)
				tmp = list[rand];
			else
			{
				rand--;
				tmp = list[rand];
			}

			return tmp;
		}
		
		/// <summary>
		/// Keeps drawing until it has count distinct names, throwing away repeats. The lists must
		/// therefore hold at least count different names; with no lists set every name is empty.
		/// </summary>
		public string[] ListOfGeneratedNames(int count)
		{
			string[] listOfNames = new string[count];

			for(int i = 0; i < count; )
			{
				string tmp = GenerateName();

				// Empty names skip the duplicate check, so with no lists every slot gets an empty
				// string and the loop still ends; unfilled slots are still null and never match a
				// real name.
				if(tmp != string.Empty && CheckForDuplicate(listOfNames,tmp))
					continue;
				else
				{
					listOfNames[i] = tmp;
					i++;
				}
			}

			return listOfNames;
		}

		public OpponentInformation[] GenerateListOfOpponents(int count,bool random,OpponentDifficulty diff)
		{
			OpponentInformation[] opponents = new OpponentInformation[count];

			//Generate Random Names:
			string[] randomNames = ListOfGeneratedNames(count);
			//end

			//Generate Color and Prefab:
			GameObject[] prefabs = new GameObject[count];
			Color[] colors = new Color[count];

			// Unity's global generator is reseeded from the clock tick count, truncated to int,
			// before each draw loop.
			Random.seed = (int)System.DateTime.Now.Ticks;
			// With no prefabs configured every prefab entry stays null; likewise, colors keep
			// their default all-zero value when Colors is empty.
			if(OpponentsPrefabs != null && OpponentsPrefabs.Length > 0)
			{

				for(int i = 0; i< prefabs.Length;i++)
				{

				int rand = Random.Range(0,OpponentsPrefabs.Length);

				prefabs[i] = OpponentsPrefabs[rand];
				}
			}

			Random.seed = (int)System.DateTime.Now.Ticks;
			if(Colors != null && Colors.Length > 0)
			{
				for(int i = 0; i< colors.Length; i++)
				{
				int rand = Random.Range(0,Colors.Length);

				colors[i] = Colors[rand];
				}
			}
			//end


			for(int i = 0; i< count; i++)
			{
				OpponentInformation op = new OpponentInformation();

				op.Name = randomNames[i];

				// When random is true the diff argument is ignored.
				if(random)
					op.Difficulty = GetDifficultyRandom();
				else
					op.Difficulty = diff;

				op.DifficultyFactor = DifficultyFactor(op.Difficulty);

				op.Prefab = prefabs[i];
				op.color = colors[i];

				opponents[i] = op;
			}

			return opponents;
		}


		private bool CheckForDuplicate(string[] list, string nameToAdd)
		{
			if(list == null || list.Length <= 0)
				return false;

			for(int i = 0; i < list.Length; i++)
				if(list[i] == nameToAdd)
					return true;

			return false;
		}
		/// <summary>
		/// Each difficulty comes with the same chance.
		/// </summary>
		private OpponentDifficulty GetDifficultyRandom()
		{
			// The upper bound 3 is exclusive, giving 0, 1 or 2, which map to the difficulties in
			// enum order.
			int rand = Random.Range(0,3);

			OpponentDifficulty tmp = OpponentDifficulty.Easy;

			switch (rand) 
			{
				case 0:
					tmp = OpponentDifficulty.Easy;
					break;
				case 1:
					tmp = OpponentDifficulty.Normal;
					break;
				case 2:
					tmp = OpponentDifficulty.Hard;
					break;

			}
			return tmp;
		}

		/// <summary>
		/// Maps Easy to 0.8, Normal to 1 and Hard to 1.2, the value stored in
		/// OpponentInformation.DifficultyFactor; any unlisted value falls back to the initial 1.
		/// </summary>
		private float DifficultyFactor(OpponentDifficulty d)
		{
			float factor = 1f;

			switch(d)
			{
				case OpponentDifficulty.Easy:
					factor = 0.8f;
				break;

				case OpponentDifficulty.Normal:
					factor = 1f;
				break;

				case OpponentDifficulty.Hard:
					factor = 1.2f;
				break;
			}

			return factor;
		}

				
		[System.Serializable]
		public class NameList
		{
			public string[] ListOFNames;
		}

		[System.Serializable]
		public class OpponentInformation
		{
			public OpponentDifficulty Difficulty;
			public string Name = string.Empty;
			public float DifficultyFactor = 1;

			public GameObject Prefab;
			public Color color;
		}

		public enum OpponentDifficulty {Easy,Normal,Hard}
	}
}
