/*
 * Shows or hides a mask panel behind a given UI form and raises the UI camera depth while a mask
 * is set. SetMaskWindow moves the canvas root, the mask panel and the form last in their sibling
 * order, then tints or hides the mask by transparency level. CancelMaskWindow moves the canvas
 * root first, hides the mask and restores the camera depth saved in Awake. A lazily created
 * singleton finds the scene objects once in Awake, by tag and child name.
 */
using MaskTransparency = TransparencyLevel;
using UnityEngine;
using UnityEngine.UI;
namespace SUIFW
{
	public class UIMaskMgr : MonoBehaviour
	{
		private static UIMaskMgr _Instance;
		private GameObject _GoCanvasRoot;
		private Transform _TraUIScriptsNode;
		private GameObject _GoTopPanel;
		private GameObject _GoMaskPanel;
		private Camera _UICamera;
		private float _OriginalUICameraDepth;
		/// <summary>
		/// The first call creates the host object, and AddComponent runs Awake at once, so the
		/// tagged canvas and camera must already exist by then.
		/// </summary>
		public static UIMaskMgr GetInstance()
		{
			if (UIMaskMgr._Instance == null)
			{
				UIMaskMgr._Instance = new GameObject("_UIMaskMgr").AddComponent<UIMaskMgr>();
			}
			return UIMaskMgr._Instance;
		}
		private void Awake()
		{
			this._GoCanvasRoot = GameObject.FindGameObjectWithTag("_TagCanvas");
			this._TraUIScriptsNode = UnityHelper.FindTheChildNode(this._GoCanvasRoot, "ScriptsMgr");
			// Parents this manager's object under the canvas's ScriptsMgr node.
			UnityHelper.AddChildNodeToParentNode(this._TraUIScriptsNode, base.gameObject.transform);
			this._GoTopPanel = this._GoCanvasRoot;
			this._GoMaskPanel = UnityHelper.FindTheChildNode(this._GoCanvasRoot, "_UIMaskPanel").gameObject;
			this._UICamera = GameObject.FindGameObjectWithTag("_TagUICamera").GetComponent<Camera>();
			if (this._UICamera != null)
			{
				// Saved once, so CancelMaskWindow resets to this value instead of subtracting.
				this._OriginalUICameraDepth = this._UICamera.depth;
			}
			else
			{
				Debug.Log(base.GetType() + "/Start()/UI_Camera is Null!,Please Check");
			}
		}
		public void SetMaskWindow(GameObject goDisplayUIForms, MaskTransparency lucenyType = MaskTransparency.Lucency)
		{
			this._GoTopPanel.transform.SetAsLastSibling();
			switch (lucenyType)
			{
			case MaskTransparency.Lucency:
				this._GoMaskPanel.SetActive(true);
				this._GoMaskPanel.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
				break;
			case MaskTransparency.Translucence:
				this._GoMaskPanel.SetActive(true);
				this._GoMaskPanel.GetComponent<Image>().color = new Color(220 / 255f, 220 / 255f, 220 / 255f, 50 / 255f);
				break;
			case MaskTransparency.ImPenetrable:
				this._GoMaskPanel.SetActive(true);
				this._GoMaskPanel.GetComponent<Image>().color = new Color(50 / 255f, 50 / 255f, 50 / 255f, 200 / 255f);
				break;
			// Only hides the mask; the sibling moves and the depth increase below still run.
			case MaskTransparency.Pentrate:
				if (this._GoMaskPanel.activeInHierarchy)
				{
					this._GoMaskPanel.SetActive(false);
				}
				break;
			}
			this._GoMaskPanel.transform.SetAsLastSibling();
			goDisplayUIForms.transform.SetAsLastSibling();
			if (this._UICamera != null)
			{
				// Each call adds another 100, so two calls in a row leave the depth 200 above the
				// original until CancelMaskWindow resets it.
				this._UICamera.depth += 100f;
			}
		}
		public void CancelMaskWindow()
		{
			this._GoTopPanel.transform.SetAsFirstSibling();
			if (this._GoMaskPanel.activeInHierarchy)
			{
				this._GoMaskPanel.SetActive(false);
			}
			if (this._UICamera != null)
			{
				this._UICamera.depth = this._OriginalUICameraDepth;
			}
		}
	}
}
