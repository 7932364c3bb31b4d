// Stand-in for the game engine (UnityEngine.UIElements): documents, trees loaded from .uxml views, elements, events, scheduling and a host driver. Not the engine; only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace UnityEngine.UIElements
{
    public enum DisplayStyle { Flex, None }
    public enum PickingMode { Position, Ignore }
    public enum TrickleDown { NoTrickleDown, TrickleDown }

    /// <summary>An inline style value; unset until assigned.</summary>
    public struct StyleEnum<T> where T : struct
    {
        readonly T m_Value;
        readonly bool m_Set;
        public StyleEnum(T v) { m_Value = v; m_Set = true; }
        public static implicit operator StyleEnum<T>(T v) => new StyleEnum<T>(v);
        public static bool operator ==(StyleEnum<T> a, StyleEnum<T> b) => a.m_Set == b.m_Set && EqualityComparer<T>.Default.Equals(a.m_Value, b.m_Value);
        public static bool operator !=(StyleEnum<T> a, StyleEnum<T> b) => !(a == b);
    }

    public sealed class InlineStyle
    {
        public StyleEnum<DisplayStyle> display { get; set; }
    }

    public delegate void EventCallback<in TEventType>(TEventType evt);
    public abstract class EventBase { }
    public sealed class TransitionEndEvent : EventBase { }
    public sealed class ChangeEvent<T> : EventBase
    {
        public T previousValue { get; internal set; }
        public T newValue { get; internal set; }
    }

    public interface IVisualElementScheduler { IVisualElementScheduledItem Execute(Action timerUpdateEvent); }
    public interface IVisualElementScheduledItem { IVisualElementScheduledItem ExecuteLater(long delayMs); }

    sealed class ScheduledItem : IVisualElementScheduledItem
    {
        internal VisualElement m_Element;
        internal Action m_Action;
        internal float m_Due = Time.time;
        public IVisualElementScheduledItem ExecuteLater(long delayMs) { m_Due = Time.time + delayMs / 1000f; return this; }
    }

    public class VisualElement : IVisualElementScheduler
    {
        readonly List<VisualElement> m_Children = new List<VisualElement>();
        internal readonly HashSet<string> m_Classes = new HashSet<string>();
        readonly Dictionary<Type, List<Delegate>> m_Callbacks = new Dictionary<Type, List<Delegate>>();
        internal UIDocument m_Document; // set on a document's root while the document shows it
        bool m_EnabledSelf = true;

        public string name { get; set; }
        public VisualElement parent { get; private set; }
        public int childCount => m_Children.Count;
        public IEnumerable<VisualElement> Children() => m_Children;
        public InlineStyle style { get; } = new InlineStyle();
        public PickingMode pickingMode { get; set; }
        public bool enabledSelf => m_EnabledSelf;
        public bool enabledInHierarchy => m_EnabledSelf && (parent == null || parent.enabledInHierarchy);
        public void SetEnabled(bool value) => m_EnabledSelf = value;
        public void Focus() => Panel.s_Focused = this;

        /// <summary>In a panel: its topmost ancestor is the root of a shown document.</summary>
        internal bool attached
        {
            get
            {
                var e = this;
                while (e.parent != null) e = e.parent;
                return e.m_Document != null;
            }
        }

        public void Add(VisualElement child)
        {
            child.parent?.m_Children.Remove(child);
            child.parent = this;
            m_Children.Add(child);
        }
        public void Remove(VisualElement child)
        {
            if (child?.parent != this) throw new ArgumentException("This VisualElement is not my child");
            m_Children.Remove(child);
            child.parent = null;
        }
        public void Clear()
        {
            foreach (var c in m_Children) c.parent = null;
            m_Children.Clear();
        }

        /// <summary>Depth-first search from this element (itself included).</summary>
        public T Q<T>(string name = null, string className = null) where T : VisualElement
        {
            if (this is T t && (name == null || this.name == name) && (className == null || m_Classes.Contains(className))) return t;
            foreach (var c in m_Children)
            {
                var r = c.Q<T>(name, className);
                if (r != null) return r;
            }
            return null;
        }

        public void AddToClassList(string className) { if (m_Classes.Add(className)) Panel.ClassChanged(this); }
        public void RemoveFromClassList(string className) { if (m_Classes.Remove(className)) Panel.ClassChanged(this); }
        public bool ClassListContains(string className) => m_Classes.Contains(className);

        public IVisualElementScheduler schedule => this;
        IVisualElementScheduledItem IVisualElementScheduler.Execute(Action timerUpdateEvent)
        {
            var item = new ScheduledItem { m_Element = this, m_Action = timerUpdateEvent };
            Panel.s_Scheduled.Add(item);
            return item;
        }

        /// <summary>
        /// The trickle-down argument is ignored, and Send delivers only to the target and then up
        /// through its parents, so there is no trickle-down phase as the engine has.
        /// </summary>
        public void RegisterCallback<TEventType>(EventCallback<TEventType> callback, TrickleDown useTrickleDown = TrickleDown.NoTrickleDown) where TEventType : EventBase
        {
            if (!m_Callbacks.TryGetValue(typeof(TEventType), out var list)) m_Callbacks[typeof(TEventType)] = list = new List<Delegate>();
            if (!list.Contains(callback)) list.Add(callback);
        }
        public void UnregisterCallback<TEventType>(EventCallback<TEventType> callback, TrickleDown useTrickleDown = TrickleDown.NoTrickleDown) where TEventType : EventBase
        {
            if (m_Callbacks.TryGetValue(typeof(TEventType), out var list)) list.Remove(callback);
        }
        /// <summary>Sends an event to this element, then bubbles it up to its ancestors.</summary>
        internal void Send<T>(T evt) where T : EventBase
        {
            for (var e = this; e != null; e = e.parent)
                if (e.m_Callbacks.TryGetValue(typeof(T), out var list))
                    foreach (EventCallback<T> callback in list.ToList()) callback(evt);
        }
    }

    public class TemplateContainer : VisualElement { }
    public class TextElement : VisualElement { public string text { get; set; } = ""; }
    public class Label : TextElement { }
    public class Button : TextElement
    {
        public event Action clicked;
        internal void Click() => clicked?.Invoke();
    }

    public interface INotifyValueChanged<T>
    {
        T value { get; set; }
        void SetValueWithoutNotify(T newValue);
    }
    public static class INotifyValueChangedExtensions
    {
        public static void RegisterValueChangedCallback<T>(this INotifyValueChanged<T> control, EventCallback<ChangeEvent<T>> callback) =>
            ((VisualElement)control).RegisterCallback(callback);
    }

    public abstract class BaseField<TValueType> : VisualElement, INotifyValueChanged<TValueType>
    {
        TValueType m_Value;
        public TValueType value
        {
            get => m_Value;
            set
            {
                if (EqualityComparer<TValueType>.Default.Equals(m_Value, value)) return;
                var previous = m_Value;
                m_Value = value;
                Send(new ChangeEvent<TValueType> { previousValue = previous, newValue = value });
            }
        }
        public void SetValueWithoutNotify(TValueType newValue) => m_Value = newValue;
    }
    public class TextField : BaseField<string> { public TextField() { SetValueWithoutNotify(""); } }
    public class DropdownField : BaseField<string> { public List<string> choices { get; set; } = new List<string>(); }

    public class VisualTreeAsset : ScriptableObject
    {
        XElement m_Uxml;

        /// <summary>Stand-in addition for the host: loads Assets/UI/&lt;viewName&gt;.uxml.</summary>
        public static VisualTreeAsset Load(string viewName) =>
            new VisualTreeAsset { name = viewName, m_Uxml = XDocument.Load(Path.Combine(Application.dataPath, "UI", viewName + ".uxml")).Root };

        public TemplateContainer Instantiate()
        {
            var root = new TemplateContainer();
            foreach (var x in m_Uxml.Elements()) root.Add(Build(x));
            return root;
        }

        static VisualElement Build(XElement x)
        {
            // Only these five element names are read, and of attributes only name, text, class,
            // choices, value and a display:none inline style; any other element throws and any
            // other attribute is ignored, while the engine's importer knows many more elements and
            // styles.
            VisualElement e = x.Name.LocalName switch
            {
                "VisualElement" => new VisualElement(),
                "Label" => new Label(),
                "Button" => new Button(),
                "TextField" => new TextField(),
                "DropdownField" => new DropdownField(),
                var other => throw new NotSupportedException("uxml element " + other),
            };
            e.name = (string)x.Attribute("name");
            if (e is TextElement t) t.text = (string)x.Attribute("text") ?? "";
            foreach (var c in ((string)x.Attribute("class") ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries)) e.m_Classes.Add(c);
            if (e is DropdownField d && x.Attribute("choices") != null)
                d.choices = ((string)x.Attribute("choices")).Split(',').Select(s => s.Trim()).ToList();
            if (e is BaseField<string> f && x.Attribute("value") != null) f.SetValueWithoutNotify((string)x.Attribute("value"));
            if (((string)x.Attribute("style") ?? "").Replace(" ", "").Contains("display:none")) e.style.display = DisplayStyle.None;
            foreach (var c in x.Elements()) e.Add(Build(c));
            return e;
        }
    }

    public class UIDocument : MonoBehaviour
    {
        VisualTreeAsset m_Asset;
        VisualElement m_Root;

        public VisualTreeAsset visualTreeAsset
        {
            get => m_Asset;
            set
            {
                m_Asset = value;
                if (m_Root != null) { Drop(); Build(); }
            }
        }

        public VisualElement rootVisualElement
        {
            get
            {
                if (m_Root == null && isActiveAndEnabled) Build();
                return m_Root;
            }
        }

        void OnEnable() { if (m_Root == null) Build(); }
        void OnDisable() => Drop();

        void Build()
        {
            m_Root = m_Asset != null ? m_Asset.Instantiate() : new TemplateContainer();
            m_Root.m_Document = this;
        }
        void Drop()
        {
            if (m_Root != null) m_Root.m_Document = null;
            m_Root = null;
        }
    }

    /// <summary>The panels' per-frame work: transition ends and scheduled items.</summary>
    internal static class Panel
    {
        internal static VisualElement s_Focused;
        internal static readonly List<ScheduledItem> s_Scheduled = new List<ScheduledItem>();
        static readonly List<(VisualElement element, int frame)> s_Transitions = new List<(VisualElement, int)>();

        /// <summary>Every class change counts as a transition that ends on the next frame.</summary>
        internal static void ClassChanged(VisualElement e)
        {
            // The engine sends a transition end only when a style transition really runs; here any
            // class change queues one for the element, at most once per element per frame, even
            // with no transition declared.
            if (!s_Transitions.Contains((e, Time.frameCount))) s_Transitions.Add((e, Time.frameCount));
        }

        /// <summary>Called by the core after LateUpdate each frame.</summary>
        internal static void Tick()
        {
            var ended = s_Transitions.Where(t => t.frame < Time.frameCount).ToList();
            s_Transitions.RemoveAll(t => t.frame < Time.frameCount);
            foreach (var t in ended)
                if (t.element.attached) t.element.Send(new TransitionEndEvent());

            foreach (var item in s_Scheduled.ToList())
            {
                // A scheduled item whose element is no longer in a shown document is dropped for
                // good here, while the engine pauses such items and resumes them when the element
                // is attached again.
                if (!item.m_Element.attached) s_Scheduled.Remove(item);
                else if (Time.time >= item.m_Due)
                {
                    s_Scheduled.Remove(item);
                    item.m_Action();
                }
            }
        }
    }

    /// <summary>Stand-in addition for the host: the player's mouse, keyboard and eyes on the shown documents.</summary>
    public static class UIHost
    {
        static List<VisualElement> Roots() =>
            Engine.s_All.OfType<UIDocument>().Where(d => d && d.isActiveAndEnabled).Select(d => d.rootVisualElement).Where(r => r != null).ToList();

        static IEnumerable<VisualElement> Shown(VisualElement e)
        {
            if (e.style.display == DisplayStyle.None) yield break;
            yield return e;
            foreach (var c in e.Children().ToList())
                foreach (var s in Shown(c)) yield return s;
        }

        static T Find<T>(string name) where T : VisualElement =>
            Roots().SelectMany(Shown).OfType<T>().FirstOrDefault(e => e.name == name && e.enabledInHierarchy && e.pickingMode == PickingMode.Position);

        /// <summary>Clicks the first shown, enabled button of that name.</summary>
        public static bool Click(string buttonName)
        {
            var b = Find<Button>(buttonName);
            b?.Click();
            return b != null;
        }

        /// <summary>Types text into a shown text field (its value changes with notification).</summary>
        public static bool Type(string fieldName, string text)
        {
            var f = Find<TextField>(fieldName);
            if (f != null) f.value = text;
            return f != null;
        }

        /// <summary>Picks one of a shown dropdown's choices (with notification).</summary>
        public static bool Choose(string dropdownName, string choice)
        {
            var d = Find<DropdownField>(dropdownName);
            if (d == null || !d.choices.Contains(choice)) return false;
            d.value = choice;
            return true;
        }

        /// <summary>The visible text of every shown document, one item a line.</summary>
        public static string Screen()
        {
            var sb = new StringBuilder();
            foreach (var e in Roots().SelectMany(Shown))
                switch (e)
                {
                    case Button b: sb.Append('[').Append(b.name).Append(": ").Append(b.text).Append(']').AppendLine(b.enabledInHierarchy ? "" : " (disabled)"); break;
                    case TextElement l when !string.IsNullOrEmpty(l.text): sb.AppendLine(l.text); break;
                    case BaseField<string> f: sb.Append(f.name).Append(": ").AppendLine(f.value); break;
                }
            return sb.ToString();
        }
    }
}
