/*
 * Thin static wrappers that forward GameObject activation changes and hierarchy-active queries to
 * Unity.
 */
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManagerUtils
{

	internal static void SetActive(GameObject obj, bool state)
	{ obj.SetActive(state); }

	internal static bool activeInHierarchy(GameObject obj)
	{	return obj.activeInHierarchy;}
}
}
