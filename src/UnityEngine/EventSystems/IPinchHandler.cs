/*
 * Event system handler interface that receives pinch events with their data.
 */
using UnityEngine;

namespace UnityEngine.EventSystems
{
	public interface IPinchHandler : IEventSystemHandler
	{
		void OnPinch(PinchEventData data);
	}
}
