/*
 * Base for every UI form. It holds the form's UIType settings, shows and hides its GameObject, and
 * for PopUp forms drives the shared mask through UIMaskMgr. Button wiring finds a child by name
 * with UnityHelper and sets that child's EventTriggerListener handler. Opening, closing and
 * messaging pass straight to the UIManager singleton or to MessageHub, and the alias lists at the
 * end only forward to these members.
 */
using UnityEngine;
namespace SUIFW
{
	// Click mechanism: a registered button is the child found by UnityHelper.FindTheChildNode, and its handler is
	// EventTriggerListener.Get(child).onClick; a click is OnPointerClick on the child's EventTriggerListener (eventData may be null).
	public abstract class BaseUIForm : MonoBehaviour
	{
		private UIType _CurrentUIType = new UIType();
		public UIType CurrentUIType
		{
			get { return this._CurrentUIType; }
			set { this._CurrentUIType = value; }
		}
		/// <summary>
		/// Shares its backing field with CurrentUIType, so assigning either one replaces the object
		/// both names return.
		/// </summary>
		public UIType UIFormConfig
		{
			get { return this._CurrentUIType; }
			set { this._CurrentUIType = value; }
		}
		/// <summary>
		/// Activates the object first; then, for a PopUp form only, asks the mask manager to place
		/// the mask for this object at the form's transparency.
		/// </summary>
		public virtual void Display()
		{
			base.gameObject.SetActive(true);
			if (this._CurrentUIType.PanelMode == PanelMode.PopUp)
			{
				UIMaskMgr.GetInstance().SetMaskWindow(base.gameObject, this._CurrentUIType.TransparencyLevel);
			}
		}
		/// <summary>
		/// Deactivates the form. A PopUp form also cancels the mask, through a call that takes no
		/// argument naming which form the mask belonged to.
		/// </summary>
		public virtual void Hiding()
		{
			base.gameObject.SetActive(false);
			if (this._CurrentUIType.PanelMode == PanelMode.PopUp)
			{
				UIMaskMgr.GetInstance().CancelMaskWindow();
			}
		}
		/// <summary>
		/// Same as Display, so redisplaying a PopUp form sets the mask again. UIManager calls this
		/// when the form above it, or a HideOther form, closes.
		/// </summary>
		public virtual void Redisplay()
		{
			this.Display();
		}
		/// <summary>
		/// Keeps the form active without touching the mask. UIManager calls this on the previous
		/// top of the ReverseChange stack when a new form opens above it.
		/// </summary>
		public virtual void Freeze()
		{
			base.gameObject.SetActive(true);
		}
		/// <summary>
		/// The handler is assigned, not added, so a later registration on the same button replaces
		/// the earlier one. A name with no matching child is ignored without error.
		/// </summary>
		protected void RegisterButtonObjectEvent(string buttonName, EventTriggerListener.ClickHandler delegateHandle)
		{
			Transform traButton = UnityHelper.FindTheChildNode(base.gameObject, buttonName);
			if (traButton != null)
			{
				EventTriggerListener.Get(traButton.gameObject).onClick = delegateHandle;
			}
		}
		/// <summary>
		/// Clears the handler, so clicks do nothing. EventTriggerListener.Get still adds a listener
		/// if the button had none.
		/// </summary>
		protected void RemoveButtonObjectEvent(string buttonName)
		{
			this.RegisterButtonObjectEvent(buttonName, null);
		}
		protected void OpenUIForm(string uiFormName)
		{
			UIManager.GetInstance().ShowUIForms(uiFormName);
		}
		/// <summary>
		/// Closes by the runtime class name, so it only finds the form if the form was opened under
		/// a name equal to its class name; otherwise UIManager ignores the call.
		/// </summary>
		protected void CloseUIForm()
		{
			UIManager.GetInstance().CloseUIForms(base.GetType().Name);
		}
		protected void CloseUIForm(string uiFormName)
		{
			UIManager.GetInstance().CloseUIForms(uiFormName);
		}
		protected bool IsUIFormOpen(string uiFormName)
		{
			return UIManager.GetInstance().IsUIFormShowing(uiFormName);
		}
		/// <summary>
		/// The content reaches subscribers wrapped together with msgName in a LabeledValue,
		/// published under msgType.
		/// </summary>
		protected void SendMessage(string msgType, string msgName, object msgContent)
		{
			UIManager.GetInstance().SendMessage(msgType, msgName, msgContent);
		}
		/// <summary>
		/// Subscribes to every message published under messageType. Nothing here unsubscribes, so
		/// the handler stays registered after the form hides.
		/// </summary>
		protected void ReceiveMessage(string messageType, MessageHub.MessageHandler handler)
		{
			MessageHub.Subscribe(messageType, handler);
		}
		// The same members under the other names the forms call.
		protected UIType GetFormConfig() { return this._CurrentUIType; }
		protected UIType GetCurrentUIType() { return this._CurrentUIType; }
		protected UIType GetUIType() { return this._CurrentUIType; }
		protected UIType GetFormOptions() { return this._CurrentUIType; }
		protected UIType GetFormSettings() { return this._CurrentUIType; }
		protected UIType GetFormSetup() { return this._CurrentUIType; }
		protected UIType GetFormData() { return this._CurrentUIType; }
		protected UIType GetFormState() { return this._CurrentUIType; }
		protected UIType GetFormInfo() { return this._CurrentUIType; }
		protected UIType ResolveFormConfig() { return this._CurrentUIType; }
		protected UIType QueryFormConfig() { return this._CurrentUIType; }
		protected UIType LocateFormConfig() { return this._CurrentUIType; }
		protected UIType FetchFormConfig() { return this._CurrentUIType; }
		protected UIType ObtainFormConfig() { return this._CurrentUIType; }
		protected UIType AcquireFormConfig() { return this._CurrentUIType; }
		protected UIType ActiveFormConfig() { return this._CurrentUIType; }
		protected UIType CurrentFormConfig() { return this._CurrentUIType; }
		protected UIType FormConfig() { return this._CurrentUIType; }
		protected UIType FetchUIType() { return this._CurrentUIType; }
		protected UIType FetchCurrentUIType() { return this._CurrentUIType; }
		protected UIType ObtainCurrentUIType() { return this._CurrentUIType; }
		protected UIType AcquireCurrentUIType() { return this._CurrentUIType; }
		/// <summary>
		/// Each of these registration aliases replaces the button's handler, just as
		/// RegisterButtonObjectEvent does.
		/// </summary>
		protected void RegisterButtonEvent(string buttonName, EventTriggerListener.ClickHandler h) { this.RegisterButtonObjectEvent(buttonName, h); }
		protected void RegisterTextButtonEvent(string buttonName, EventTriggerListener.ClickHandler h) { this.RegisterButtonObjectEvent(buttonName, h); }
		protected void RegisterChildButtonEvent(string buttonName, EventTriggerListener.ClickHandler h) { this.RegisterButtonObjectEvent(buttonName, h); }
		protected void RegisterImageButtonEvent(string buttonName, EventTriggerListener.ClickHandler h) { this.RegisterButtonObjectEvent(buttonName, h); }
		protected void AddHandler(string buttonName, EventTriggerListener.ClickHandler h) { this.RegisterButtonObjectEvent(buttonName, h); }
		protected void OpenForm(string uiFormName) { this.OpenUIForm(uiFormName); }
		protected void ShowUIForm(string uiFormName) { this.OpenUIForm(uiFormName); }
		protected void DisplayUIForm(string uiFormName) { this.OpenUIForm(uiFormName); }
		protected void LoadUIForm(string uiFormName) { this.OpenUIForm(uiFormName); }
		protected void PushUIForm(string uiFormName) { this.OpenUIForm(uiFormName); }
		protected void ShowForm(string uiFormName) { this.OpenUIForm(uiFormName); }
		protected void OpenPanel(string uiFormName) { this.OpenUIForm(uiFormName); }
		/// <summary>
		/// These parameterless close aliases all close by this form's class name.
		/// </summary>
		protected void CloseUIForms() { this.CloseUIForm(); }
		protected void CloseForm() { this.CloseUIForm(); }
		protected void ClosePopUpForm() { this.CloseUIForm(); }
		protected void CloseCurrentForm() { this.CloseUIForm(); }
		protected void Close() { this.CloseUIForm(); }
		protected void SendFormMessage(string msgType, string msgName, object msgContent) { this.SendMessage(msgType, msgName, msgContent); }
		protected void SendMsg(string msgType, string msgName, object msgContent) { this.SendMessage(msgType, msgName, msgContent); }
		protected void DispatchMessage(string msgType, string msgName, object msgContent) { this.SendMessage(msgType, msgName, msgContent); }
		protected void BroadcastMsg(string msgType, string msgName, object msgContent) { this.SendMessage(msgType, msgName, msgContent); }
		protected void PostMessage(string msgType, string msgName, object msgContent) { this.SendMessage(msgType, msgName, msgContent); }
		protected void SendUIMessage(string msgType, string msgName, object msgContent) { this.SendMessage(msgType, msgName, msgContent); }
		protected void SendMessageToUI(string msgType, string msgName, object msgContent) { this.SendMessage(msgType, msgName, msgContent); }
	}
}
