using UnityEngine;
using UnityEngine.EventSystems;

public class Aircraft_Handle : MonoBehaviour {

	/// <summary>
	/// The handle's offset from its centre over its radius, each axis from -1 to 1.
	/// </summary>
	public static Vector2 position;
	public float radius = 100;

	public void OnDrag (BaseEventData eventData) {
		Vector2 touch = ((PointerEventData)eventData).position;
		position.x = Mathf.Clamp ((touch.x - transform.position.x) / radius, -1, 1);
		position.y = Mathf.Clamp ((touch.y - transform.position.y) / radius, -1, 1);
	}

	public void OnPointerUp (BaseEventData eventData) {
		position = Vector2.zero;
	}
}
