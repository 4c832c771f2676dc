/*
 * Singleton that loads each form prefab once, parents it under the canvas child for its panel
 * mode, and tracks which forms are showing. Normal and HideOther forms live in a name-keyed set of
 * showing forms. ReverseChange forms live in a list used as a stack, whose last entry is on top.
 * Every form ever loaded stays cached by name, so showing it again reuses the same instance, and
 * closing only hides it.
 */
using System.Collections.Generic;
using UnityEngine;
namespace SUIFW
{
	// A form's prefab is Resources "UI_Prefabs/" + form name. The canvas is the scene object tagged "_TagCanvas"
	// (children Normal, Fixed, PopUp, ScriptsMgr, _UIMaskPanel); it is kept across scenes with the cached forms.
	public class UIManager : MonoBehaviour
	{
		private static UIManager _Instance;
		/// <summary>
		/// Cache of every loaded form by name; nothing here removes entries, not even
		/// CloseAllUIForms.
		/// </summary>
		private Dictionary<string, BaseUIForm> _DicALLUIForms;
		/// <summary>
		/// Forms stay listed here while a HideOther form has hidden them, which lets closing that
		/// form bring them back.
		/// </summary>
		private Dictionary<string, BaseUIForm> _DicCurrentShowUIForms;
		private List<BaseUIForm> _StaCurrentUIForms;
		private Transform _TraCanvasTransfrom;
		private Transform _TraNormal;
		private Transform _TraFixed;
		private Transform _TraPopUp;
		private Transform _TraUIScripts;
		/// <summary>
		/// AddComponent runs Awake at once, so the first call needs a GameObject tagged _TagCanvas
		/// in the scene; without one, Awake throws on a null canvas.
		/// </summary>
		public static UIManager GetInstance()
		{
			if (UIManager._Instance == null)
			{
				UIManager._Instance = new GameObject("_UIManager").AddComponent<UIManager>();
			}
			return UIManager._Instance;
		}
		private void Awake()
		{
			this._DicALLUIForms = new Dictionary<string, BaseUIForm>();
			this._DicCurrentShowUIForms = new Dictionary<string, BaseUIForm>();
			this._StaCurrentUIForms = new List<BaseUIForm>();
			GameObject goCanvas = GameObject.FindGameObjectWithTag("_TagCanvas");
			this._TraCanvasTransfrom = goCanvas.transform;
			this._TraNormal = UnityHelper.FindTheChildNode(goCanvas, "Normal");
			this._TraFixed = UnityHelper.FindTheChildNode(goCanvas, "Fixed");
			this._TraPopUp = UnityHelper.FindTheChildNode(goCanvas, "PopUp");
			this._TraUIScripts = UnityHelper.FindTheChildNode(goCanvas, "ScriptsMgr");
			// Moves the manager's own object under ScriptsMgr with a zeroed local transform, so it
			// travels with the canvas that is kept across scenes.
			UnityHelper.AddChildNodeToParentNode(this._TraUIScripts, base.gameObject.transform);
			Object.DontDestroyOnLoad(this._TraCanvasTransfrom);
		}
		public void ShowUIForms(string uiFormName)
		{
			if (string.IsNullOrEmpty(uiFormName))
			{
				Debug.Log("ShowUIForms: empty form name");
				return;
			}
			BaseUIForm baseUIForm = this.LoadFormsToAllUIFormsCatch(uiFormName);
			if (baseUIForm == null)
			{
				return;
			}
			switch (baseUIForm.CurrentUIType.ChangeMode)
			{
			case ChangeMode.Normal:
				// A form still listed as showing but hidden (by a HideOther form) is shown again.
				if (!this._DicCurrentShowUIForms.ContainsKey(uiFormName) || !baseUIForm.gameObject.activeSelf)
				{
					// Example: Normal form A is showing, and HideOther form B hides it but leaves
					// it listed. ShowUIForms("A") then finds A inactive and displays it again,
					// while an A that is still active is left alone.
					this._DicCurrentShowUIForms[uiFormName] = baseUIForm;
					baseUIForm.Display();
				}
				break;
			case ChangeMode.ReverseChange:
				// Removing the form first means reopening a stacked form moves it to the top
				// instead of listing it twice. Example: with stack [P1, P2], showing P1 removes
				// it, freezes P2 and gives [P2, P1].
				this._StaCurrentUIForms.Remove(baseUIForm);
				if (this._StaCurrentUIForms.Count > 0)
				{
					this._StaCurrentUIForms[this._StaCurrentUIForms.Count - 1].Freeze();
				}
				this._StaCurrentUIForms.Add(baseUIForm);
				baseUIForm.Display();
				break;
			case ChangeMode.HideOther:
				// The hidden forms stay in both collections and only this form is added, so
				// closing it can redisplay them.
				this.HideAll();
				this._DicCurrentShowUIForms[uiFormName] = baseUIForm;
				baseUIForm.Display();
				break;
			}
		}
		public void CloseUIForms(string uiFormName)
		{
			BaseUIForm baseUIForm;
			// Empty names and names never loaded are ignored.
			if (string.IsNullOrEmpty(uiFormName) || !this._DicALLUIForms.TryGetValue(uiFormName, out baseUIForm))
			{
				return;
			}
			if (baseUIForm.CurrentUIType.ChangeMode == ChangeMode.ReverseChange)
			{
				int index = this._StaCurrentUIForms.IndexOf(baseUIForm);
				if (index < 0)
				{
					return;
				}
				this._StaCurrentUIForms.RemoveAt(index);
				baseUIForm.Hiding();
				// The form below is redisplayed only when the closed form was the top and some
				// form remains. Example: with stack [P1, P2, P3], closing P3 (index 2) leaves
				// Count at 2, so P2 redisplays; closing P2 instead leaves Count at 2 with index 1,
				// so nothing redisplays.
				if (index == this._StaCurrentUIForms.Count && index > 0)
				{
					this._StaCurrentUIForms[index - 1].Redisplay();
				}
				return;
			}
			// A Normal or HideOther form that is not currently listed is ignored.
			if (!this._DicCurrentShowUIForms.Remove(uiFormName))
			{
				return;
			}
			baseUIForm.Hiding();
			// Closing a HideOther form redisplays every form still listed in either collection,
			// including the forms it had hidden.
			if (baseUIForm.CurrentUIType.ChangeMode == ChangeMode.HideOther)
			{
				foreach (BaseUIForm form in this._DicCurrentShowUIForms.Values)
				{
					form.Redisplay();
				}
				foreach (BaseUIForm form in this._StaCurrentUIForms)
				{
					form.Redisplay();
				}
			}
		}
		public void CloseAllUIForms()
		{
			this.HideAll();
			// The cached instances remain, so a later ShowUIForms reuses them.
			this._DicCurrentShowUIForms.Clear();
			this._StaCurrentUIForms.Clear();
		}
		public bool IsUIFormShowing(string uiFormName)
		{
			BaseUIForm baseUIForm;
			// Counts a form as showing while it is listed, even if a HideOther form has
			// deactivated it.
			return !string.IsNullOrEmpty(uiFormName) && this._DicALLUIForms.TryGetValue(uiFormName, out baseUIForm)
				&& (this._DicCurrentShowUIForms.ContainsKey(uiFormName) || this._StaCurrentUIForms.Contains(baseUIForm));
		}
		public void SendMessage(string msgType, string msgName, object msgContent)
		{
			// Wraps the name and the content in one LabeledValue, so subscribers of msgType
			// receive both.
			MessageHub.Publish(msgType, new LabeledValue(msgName, msgContent));
		}
		private void HideAll()
		{
			foreach (BaseUIForm form in this._DicCurrentShowUIForms.Values)
			{
				form.Hiding();
			}
			foreach (BaseUIForm form in this._StaCurrentUIForms)
			{
				form.Hiding();
			}
		}
		private BaseUIForm LoadFormsToAllUIFormsCatch(string uiFormName)
		{
			BaseUIForm baseUIForm;
			if (this._DicALLUIForms.TryGetValue(uiFormName, out baseUIForm))
			{
				return baseUIForm;
			}
			GameObject goPrefab = Resources.Load<GameObject>("UI_Prefabs/" + uiFormName);
			// Logs a line and returns null when the prefab is missing or has no BaseUIForm
			// component; ShowUIForms then does nothing.
			if (goPrefab == null || goPrefab.GetComponent<BaseUIForm>() == null)
			{
				Debug.Log("baseUIForm==null!,Please confirm whether the subclass script of BaseUIForm is loaded, parameters uiFormName=" + uiFormName);
				return null;
			}
			GameObject goClone = Object.Instantiate<GameObject>(goPrefab);
			baseUIForm = goClone.GetComponent<BaseUIForm>();
			// The panel mode is read from the new instance. It therefore reflects the prefab's
			// serialized values, plus anything the form's Awake set if the prefab was active.
			switch (baseUIForm.CurrentUIType.PanelMode)
			{
			case PanelMode.Fixed:
				goClone.transform.SetParent(this._TraFixed, false);
				break;
			case PanelMode.PopUp:
				goClone.transform.SetParent(this._TraPopUp, false);
				break;
			default:
				goClone.transform.SetParent(this._TraNormal, false);
				break;
			}
			// The form is loaded inactive, so only Display makes it visible.
			goClone.SetActive(false);
			this._DicALLUIForms.Add(uiFormName, baseUIForm);
			return baseUIForm;
		}
		// The same members under the other names test1 calls.
		public static UIManager GetUIManager() { return UIManager.GetInstance(); }
		public static UIManager Instance() { return UIManager.GetInstance(); }
		public static UIManager GetCurrent() { return UIManager.GetInstance(); }
		public static UIManager GetShared() { return UIManager.GetInstance(); }
		public static UIManager GetDefault() { return UIManager.GetInstance(); }
		public void OPenUIForms(string uiFormName) { this.ShowUIForms(uiFormName); }
		public void CancelUIForms(string uiFormName) { this.CloseUIForms(uiFormName); }
		public void PostMessage(string msgType, string msgName, object msgContent) { this.SendMessage(msgType, msgName, msgContent); }
	}
}
