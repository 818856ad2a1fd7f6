/*
 * Tests the rival lists from OpponentGenerator: names drawn from its name lists, its single prefab
 * and colour, and each rival's difficulty and factor, either fixed or random.
 */
using System.Linq;
using System.Threading.Tasks;
using TorviMex.Racing;
using UnityEngine;
using Xunit;
using Difficulty = TorviMex.Racing.OpponentGenerator.OpponentDifficulty;

namespace TorviMex.Tests
{
    public class OpponentTests
    {
        /// <summary>
        /// Builds a generator with one list of nameCount names (Driver0, Driver1 and so on), one
        /// prefab and one green colour. Every rival must therefore share that prefab and colour.
        /// </summary>
        private static OpponentGenerator Generator(int nameCount)
        {
            return new OpponentGenerator
            {
                Lists = new[] { new OpponentGenerator.NameList { ListOFNames = Enumerable.Range(0, nameCount).Select(i => "Driver" + i).ToArray() } },
                OpponentsPrefabs = new[] { new GameObject("Rival") },
                Colors = new[] { new Color(0f, 1f, 0f) },
            };
        }

        [Fact]
        public void RivalsGetDistinctNamesPrefabColourAndTheAskedDifficulty()
        {
            OpponentGenerator generator = Generator(4);
            Assert.StartsWith("Driver", generator.GenerateName());
            // A generator with no name lists is expected to give an empty name.
            Assert.Equal(string.Empty, new OpponentGenerator().GenerateName());

            // Asking for as many rivals as there are names expects each name to be used exactly
            // once.
            OpponentGenerator.OpponentInformation[] rivals = generator.GenerateListOfOpponents(4, false, Difficulty.Hard);

            Assert.Equal(4, rivals.Select(r => r.Name).Distinct().Count());
            Assert.All(rivals, r => Assert.Equal(Difficulty.Hard, r.Difficulty));
            Assert.All(rivals, r => Assert.Equal(1.2f, r.DifficultyFactor));
            Assert.All(rivals, r => Assert.Same(generator.OpponentsPrefabs[0], r.Prefab));
            Assert.All(rivals, r => Assert.Equal(generator.Colors[0], r.color));

            // Runs on a worker task with a five-second wait, so generating rivals with no names
            // available must finish in time; each rival then gets an empty name.
            Task<OpponentGenerator.OpponentInformation[]> unnamed = Task.Run(() => new OpponentGenerator().GenerateListOfOpponents(2, false, Difficulty.Easy));
            Assert.True(unnamed.Wait(5000));
            Assert.All(unnamed.Result, r => Assert.Equal(string.Empty, r.Name));
        }

        [Fact]
        public void RandomDifficultyGivesEveryDifficultyWithItsFactor()
        {
            // Sixty rivals with random difficulty are expected to include Easy, Normal and Hard,
            // paired with the factors 0.8, 1 and 1.2.
            OpponentGenerator.OpponentInformation[] rivals = Generator(60).GenerateListOfOpponents(60, true, Difficulty.Hard);

            Assert.Contains(rivals, r => r.Difficulty == Difficulty.Easy && r.DifficultyFactor == 0.8f);
            Assert.Contains(rivals, r => r.Difficulty == Difficulty.Normal && r.DifficultyFactor == 1f);
            Assert.Contains(rivals, r => r.Difficulty == Difficulty.Hard && r.DifficultyFactor == 1.2f);
        }
    }
}
