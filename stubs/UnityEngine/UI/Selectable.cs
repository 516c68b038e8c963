// Stand-in for Unity's UI (UnityEngine.UI): Selectable, Button, Toggle, Slider, Scrollbar, InputField. Plain, not Unity: nothing is drawn; a test presses by Invoke or by setting values.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Selectable : EventSystems.UIBehaviour
    {
        [SerializeField] bool m_Interactable = true;
        [SerializeField] Graphic m_TargetGraphic;

        /// <summary>
        /// Only stored: nothing in these stubs reads it, while Unity's Button ignores pointer
        /// clicks when it is false. onClick.Invoke runs the listeners either way.
        /// </summary>
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }

        // Unset, the target is the Graphic beside the selectable, as the editor sets it up.
        public Graphic targetGraphic { get => m_TargetGraphic ?? GetComponent<Graphic>(); set => m_TargetGraphic = value; }

        public Image image { get => targetGraphic as Image; set => m_TargetGraphic = value; }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        ButtonClickedEvent m_OnClick;

        public ButtonClickedEvent onClick
        {
            get => UnityEventBase.Own(ref m_OnClick, this);
            set { m_OnClick = value; if (value != null) value.m_Owner = this; }
        }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }

        [SerializeField] bool m_IsOn;
        ToggleEvent m_OnValueChanged;

        public ToggleEvent onValueChanged
        {
            get => UnityEventBase.Own(ref m_OnValueChanged, this);
            set { m_OnValueChanged = value; if (value != null) value.m_Owner = this; }
        }

        public bool isOn
        {
            get => m_IsOn;
            set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); }
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }

        [SerializeField] float m_MinValue;
        [SerializeField] float m_MaxValue = 1f;
        [SerializeField] bool m_WholeNumbers;
        [SerializeField] float m_Value;
        SliderEvent m_OnValueChanged;

        public SliderEvent onValueChanged
        {
            get => UnityEventBase.Own(ref m_OnValueChanged, this);
            set { m_OnValueChanged = value; if (value != null) value.m_Owner = this; }
        }

        public float minValue { get => m_MinValue; set { m_MinValue = value; Set(m_Value); } }
        public float maxValue { get => m_MaxValue; set { m_MaxValue = value; Set(m_Value); } }
        public bool wholeNumbers { get => m_WholeNumbers; set { m_WholeNumbers = value; Set(m_Value); } }

        public float value
        {
            get => m_WholeNumbers ? Mathf.Round(m_Value) : m_Value;
            set => Set(value);
        }

        void Set(float input)
        {
            float v = Mathf.Clamp(input, Math.Min(m_MinValue, m_MaxValue), Math.Max(m_MinValue, m_MaxValue));
            if (m_WholeNumbers) v = Mathf.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            onValueChanged.Invoke(v);
        }
    }

    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }

        [SerializeField] float m_Value;
        [SerializeField] float m_Size = 0.2f;
        ScrollEvent m_OnValueChanged;

        public ScrollEvent onValueChanged
        {
            get => UnityEventBase.Own(ref m_OnValueChanged, this);
            set { m_OnValueChanged = value; if (value != null) value.m_Owner = this; }
        }

        public float size { get => m_Size; set => m_Size = Mathf.Clamp01(value); }

        public float value
        {
            get => m_Value;
            set
            {
                float v = Mathf.Clamp01(value);
                if (m_Value == v) return;
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }

        [SerializeField] string m_Text = "";
        OnChangeEvent m_OnValueChanged;
        SubmitEvent m_OnEndEdit;

        public OnChangeEvent onValueChanged
        {
            get => UnityEventBase.Own(ref m_OnValueChanged, this);
            set { m_OnValueChanged = value; if (value != null) value.m_Owner = this; }
        }

        /// <summary>
        /// Nothing here raises onEndEdit, while Unity raises it when editing of the field ends. A
        /// test has to invoke it itself, because setting text raises only onValueChanged.
        /// </summary>
        public SubmitEvent onEndEdit
        {
            get => UnityEventBase.Own(ref m_OnEndEdit, this);
            set { m_OnEndEdit = value; if (value != null) value.m_Owner = this; }
        }

        public string text
        {
            get => m_Text;
            set
            {
                // The value is stored as given apart from null. Unity's InputField also applies
                // its character limit and content validation when text is set.
                string v = value ?? "";
                if (m_Text == v) return;
                m_Text = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}
