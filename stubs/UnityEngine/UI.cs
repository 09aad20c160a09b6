// Stand-in for the Unity engine (not Unity itself): the UI components that the game's scripts use.
// Nothing is drawn; the host reads their state.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class ToggleGroup : Behaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
    }

    public class Toggle : Behaviour
    {
        bool m_isOn;
        ToggleGroup m_group;

        public ToggleGroup group
        {
            get { return m_group; }
            set
            {
                m_group?.toggles.Remove(this);
                m_group = value;
                m_group?.toggles.Add(this);
            }
        }

        /// <summary>Turning one toggle of a group on turns the others off.</summary>
        public bool isOn
        {
            get { return m_isOn; }
            set
            {
                m_isOn = value;
                if (!value || m_group == null) return;
                foreach (Toggle other in m_group.toggles)
                {
                    if (other != this) other.m_isOn = false;
                }
            }
        }
    }

    public class Slider : Behaviour
    {
        float m_value;
        float m_maxValue = 1f;

        public float minValue;

        /// <summary>Kept between minValue and maxValue, as in Unity.</summary>
        public float value
        {
            get { return m_value; }
            set { m_value = System.Math.Clamp(value, minValue, System.Math.Max(minValue, m_maxValue)); }
        }

        public float maxValue
        {
            get { return m_maxValue; }
            set
            {
                m_maxValue = value;
                this.value = m_value;
            }
        }
    }
}
