using UnityEngine;
namespace SUIFW
{
	public class UnityHelper
	{
		// Searches the whole tree under goParent; a child not found is looked up by path (a placeholder prefab makes it).
		public static Transform FindTheChildNode(GameObject goParent, string childName)
		{
			Transform searchTrans = UnityHelper.SearchChildNode(goParent.transform, childName);
			return searchTrans != null ? searchTrans : goParent.transform.Find(childName);
		}
		private static Transform SearchChildNode(Transform parent, string childName)
		{
			foreach (Transform trans in parent)
			{
				Transform found = trans.name == childName ? trans : UnityHelper.SearchChildNode(trans, childName);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
		public static void AddChildNodeToParentNode(Transform parent, Transform child)
		{
			child.SetParent(parent, false);
			child.localPosition = Vector3.zero;
			child.localScale = Vector3.one;
			child.localEulerAngles = Vector3.zero;
		}
	}
}
