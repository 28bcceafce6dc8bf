// Stand-in for Unity (the engine can't be had here): UnityEngine.UI, UnityEngine.Events and the pointer
// interfaces of UnityEngine.EventSystems, with only what the scripts and the example call. Nothing is drawn:
// the components keep what the scripts set. A tap reaches a button or toggle that is active and interactable.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action call) => listeners.Add(call);
        public void Invoke() => listeners.ForEach(call => call());
    }

    public class UnityEvent<T0>
    {
        private readonly List<Action<T0>> listeners = new List<Action<T0>>();

        public void AddListener(Action<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0) => listeners.ForEach(call => call(arg0));
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IEventSystemHandler
    {
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerEnterHandler : IEventSystemHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Text : Component
    {
        public string text { get; set; } = string.Empty;
        public Color color { get; set; } = Color.white;
    }

    public class CanvasScaler : Component
    {
        public float matchWidthOrHeight { get; set; }
    }

    public class Button : Component, IPointerClickHandler
    {
        public bool interactable { get; set; } = true;
        public UnityEvent onClick { get; } = new UnityEvent();

        /// <summary>
        /// eventData is ignored here. Unity's Button answers only a left-button click and also
        /// requires the component to be enabled and interactable through any CanvasGroup, while
        /// this stub checks only interactable and activeInHierarchy.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable && gameObject.activeInHierarchy)
            {
                onClick.Invoke();
            }
        }
    }

    // setting isOn to a new value raises onValueChanged, as in Unity
    public class Toggle : Component, IPointerClickHandler
    {
        private bool on = true;

        public bool interactable { get; set; } = true;
        public UnityEvent<bool> onValueChanged { get; } = new UnityEvent<bool>();

        public bool isOn
        {
            get { return on; }
            set
            {
                if (value != on)
                {
                    on = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        /// <summary>
        /// As with Button, there is no left-button or enabled check here.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable && gameObject.activeInHierarchy)
            {
                isOn = !isOn;
            }
        }
    }
}
