// Stand-in for the Unity engine's UI and event system (UnityEngine.UI, UnityEngine.EventSystems):
// graphics, buttons, toggles and their groups, sliders and the pointer interfaces; the player delivers the pointer events.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour { }
	public class BaseEventData { }
	public class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) { }
		public Vector2 position, pressPosition, delta;
	}
	public interface IEventSystemHandler { }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}
	public class MaskableGraphic : Graphic { }
	public class Text : MaskableGraphic
	{
		public string text = "";
	}
	public class Image : MaskableGraphic
	{
		public Sprite sprite;
	}
	public class RawImage : MaskableGraphic { public Texture texture; }

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable, IPointerClickHandler
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
		public void OnPointerClick(PointerEventData eventData)
		{
			// eventData is ignored here, unlike Unity's Button, which reacts only to the left
			// pointer button.
			if (interactable && isActiveAndEnabled) onClick.Invoke();
		}
	}

	public class Toggle : Selectable, IPointerClickHandler
	{
		public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent();
		bool on = true;
		ToggleGroup inGroup;
		public ToggleGroup group
		{
			get => inGroup;
			set { inGroup?.toggles.Remove(this); inGroup = value; inGroup?.toggles.Add(this); }
		}
		public bool isOn
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				// A toggle switched on switches the others of its group off.
				if (value && inGroup != null)
					foreach (var other in inGroup.toggles.ToArray())
						if (other != this) other.isOn = false;
				onValueChanged.Invoke(value);
			}
		}
		public void OnPointerClick(PointerEventData eventData)
		{
			// A clicked toggle in a group can switch itself off here, unlike Unity, whose group
			// keeps one on unless allowSwitchOff, false by default, is set.
			if (interactable && isActiveAndEnabled) isOn = !isOn;
		}
	}

	public class ToggleGroup : MonoBehaviour
	{
		internal readonly List<Toggle> toggles = new List<Toggle>();
	}

	public class Slider : Selectable
	{
		public class SliderEvent : UnityEvent<float> { }
		public SliderEvent onValueChanged = new SliderEvent();
		float min, max = 1, val;
		public float minValue { get => min; set { min = value; this.value = val; } }
		public float maxValue { get => max; set { max = value; this.value = val; } }
		public float value
		{
			get => val;
			set { float v = Mathf.Clamp(value, min, max); if (v == val) return; val = v; onValueChanged.Invoke(v); }
		}
	}
}
