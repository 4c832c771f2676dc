/*
 * Attaches a single click handler to a GameObject through Unity's event system; the handler
 * receives the clicked object rather than the pointer data.
 */
using UnityEngine;
using UnityEngine.EventSystems;
namespace SUIFW
{
	// A click on the GameObject (IPointerClickHandler.OnPointerClick, eventData may be null) runs onClick.
	public class EventTriggerListener : EventTrigger
	{
		public delegate void ClickHandler(GameObject go);
		public EventTriggerListener.ClickHandler onClick;
		/// <summary>
		/// Reuses an existing listener or adds one, so repeated calls for one object return the
		/// same component and the last assigned handler wins.
		/// </summary>
		public static EventTriggerListener Get(GameObject go)
		{
			EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
			if (listener == null)
			{
				listener = go.AddComponent<EventTriggerListener>();
			}
			return listener;
		}
		public override void OnPointerClick(PointerEventData eventData)
		{
			if (this.onClick != null)
			{
				this.onClick(base.gameObject);
			}
		}
	}
}
