/*
 * Colors child Image blocks as a bar. SetBlocks re-fetches the images on each call, clamps Value
 * to a valid index, then fills blocks 0..Value; with five blocks and Value 2, three are used and
 * two are not.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TorviMex.Racing
{
	public class StatBar : MonoBehaviour {

	public Image[] blocks;
	public int Value;

	public Color UsedColor = new Color();
	public Color NotUsedColor = new Color();

		void Awake()
		{
			blocks = gameObject.GetComponentsInChildren<Image>();
		}

		[ContextMenu("Test")]
		public void SetBlocks()
		{
			blocks = gameObject.GetComponentsInChildren<Image>();

			if(Value < 0)
				Value = 0;
			else if(Value >= blocks.Length)
				Value = blocks.Length -1;

			for(int i = 0; i < blocks.Length; i++)
			{
				if(i <= Value)
					blocks[i].color = UsedColor;
				else if(i > Value)
					blocks[i].color = NotUsedColor;
			}
		}
	}
}
