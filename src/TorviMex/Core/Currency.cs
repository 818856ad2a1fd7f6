/*
 * Holds the player's two balances as serialized private fields behind plain properties; the
 * setters store any value given, negative included.
 */
using UnityEngine;

namespace TorviMex.Core
{
    /// <summary>
    /// The player's money and gold.
    /// </summary>
    [System.Serializable]
    public class Currency
    {
        [SerializeField]
        private int money;
        [SerializeField]
        private int gold;

        public int Money { get { return money; } set { money = value; } }
        public int Gold { get { return gold; } set { gold = value; } }
    }
}
