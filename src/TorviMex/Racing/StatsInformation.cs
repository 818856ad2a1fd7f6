/*
 * Routes a stat value to its StatBar, setting Value and redrawing it: MaxSpeed drives the speed
 * bar, EngineTorque the acceleration bar, Nitro the nitro bar.
 */
using UnityEngine;


namespace TorviMex.Racing
{
	public class StatsInformation : MonoBehaviour {

		public StatBar SpeedBar;
		public StatBar AccelerationBar;
		public StatBar NitroBar;

		void Awake()
		{
		}

		public void SetValue(StatType type, int value)
		{
			switch(type)
			{
				case StatType.MaxSpeed:
					SpeedBar.Value = value;
					SpeedBar.SetBlocks();
					break;
				case StatType.EngineTorque:
					AccelerationBar.Value = value;
					AccelerationBar.SetBlocks();
					break;
				case StatType.Nitro:
					NitroBar.Value = value;
					NitroBar.SetBlocks();
					break;
			}
		}
	}
}
