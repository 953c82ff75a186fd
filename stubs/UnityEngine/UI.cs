// Stand-in for UnityEngine.UI (the engine is not here): UI components that hold their state and fire their events
// (Button, Toggle/ToggleGroup, InputField, Slider, Scrollbar, ScrollRect, Text, Image, RawImage). Nothing draws or
// lays out. The members the ILRuntime adaptors override are virtual with the same signatures.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public enum CanvasUpdate
    {
        Prelayout = 0, Layout = 1, PostLayout = 2, PreRender = 3, LatePreRender = 4, MaxUpdateValue = 5
    }

    public static class LayoutRebuilder
    {
        /// <summary>
        /// Does nothing in this stub, unlike Unity, which recalculates the layout of the given
        /// RectTransform and its layout children at once; MarkLayoutForRebuild below is also empty
        /// here, where Unity queues the rebuild.
        /// </summary>
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }

    /// <summary>Selectable's look (named by the adaptors only).</summary>
    public struct ColorBlock
    {
        /// <summary>
        /// Gives an empty struct in this stub, unlike Unity, whose default block carries the
        /// standard tint colours, colour multiplier and fade duration.
        /// </summary>
        public static ColorBlock defaultColorBlock => new ColorBlock();
    }

    public struct SpriteState
    {
    }

    public struct Navigation
    {
        public static Navigation defaultNavigation => new Navigation();
    }

    public class AnimationTriggers
    {
    }

    // ---- graphics ----------------------------------------------------------------------------------------------

    public abstract class Graphic : UIBehaviour
    {
        static readonly Material s_pcDefaultMaterial = new Material();
        Color m_color = Color.white;
        bool m_bRaycastTarget = true;
        Material m_pcMaterial;
        public virtual Color color { get => m_color; set => m_color = value; }
        public virtual bool raycastTarget { get => m_bRaycastTarget; set => m_bRaycastTarget = value; }
        public virtual Material defaultMaterial => s_pcDefaultMaterial;
        public virtual Material material { get => m_pcMaterial ?? defaultMaterial; set => m_pcMaterial = value; }
        public virtual Material materialForRendering => material;
        public virtual Texture mainTexture => null;
        public RectTransform rectTransform => transform as RectTransform;
        public Canvas canvas => GetComponentInParent<Canvas>();
        public CanvasRenderer canvasRenderer => m_pcGO.m_listComponents.Find(c => c is CanvasRenderer) as CanvasRenderer ?? m_pcGO.AddComponent<CanvasRenderer>();
        /// <summary>
        /// These dirty marks and the rebuild hooks below do nothing in this stub, unlike Unity,
        /// where they queue the graphic for layout or graphic rebuild by its canvas.
        /// </summary>
        public virtual void SetAllDirty() { }
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void Rebuild(CanvasUpdate update) { }
        public virtual void LayoutComplete() { }
        public virtual void GraphicUpdateComplete() { }
        public virtual void OnCullingChanged() { }
        public virtual void SetNativeSize() { }
        /// <summary>
        /// Any point counts as a hit while the graphic is active and enabled in this stub, unlike
        /// Unity, which also asks the raycast filters and CanvasGroups on the object and its
        /// parents.
        /// </summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera) => isActiveAndEnabled;

        /// <summary>No fading here: the target colour is set at once.</summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            Color c = targetColor;
            if (!useAlpha)
            {
                c.a = color.a;
            }
            color = c;
        }

        /// <summary>
        /// Sets the renderer alpha at once in this stub, ignoring duration and ignoreTimeScale,
        /// unlike Unity, which tweens it over the duration.
        /// </summary>
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => canvasRenderer.SetAlpha(alpha);
        public void UnregisterDirtyLayoutCallback(UnityAction action) { }
        public void UnregisterDirtyVerticesCallback(UnityAction action) { }
        public void UnregisterDirtyMaterialCallback(UnityAction action) { }
    }

    public abstract class MaskableGraphic : Graphic
    {
        public class CullStateChangedEvent : UnityEvent<bool>
        {
        }

        public CullStateChangedEvent onCullStateChanged { get; set; } = new CullStateChangedEvent();
        public virtual Material GetModifiedMaterial(Material baseMaterial) => baseMaterial;
        public virtual void Cull(Rect clipRect, bool validRect) { }
        public virtual void SetClipRect(Rect clipRect, bool validRect) { }
        public virtual void ParentMaskStateChanged() { }
        public virtual void RecalculateClipping() { }
        public virtual void RecalculateMasking() { }
    }

    public class Image : MaskableGraphic
    {
        public enum Type
        {
            Simple = 0, Sliced = 1, Tiled = 2, Filled = 3
        }

        public enum FillMethod
        {
            Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4
        }

        float m_fFillAmount = 1f;
        public Sprite sprite { get; set; }
        public Type type { get; set; }
        public FillMethod fillMethod { get; set; } = FillMethod.Radial360;
        public float fillAmount { get => m_fFillAmount; set => m_fFillAmount = Mathf.Clamp01(value); }
        public override Texture mainTexture => sprite?.texture;
        public override Material material { get => base.material; set => base.material = value; }

        public override void SetNativeSize()
        {
            if (sprite != null && rectTransform != null)
            {
                rectTransform.sizeDelta = sprite.rect.size;
            }
        }

        public virtual void OnBeforeSerialize() { }
        public virtual void OnAfterDeserialize() { }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth => 0f;
        public virtual float preferredWidth => sprite != null ? sprite.rect.width : 0f;
        public virtual float flexibleWidth => -1f;
        public virtual float minHeight => 0f;
        public virtual float preferredHeight => sprite != null ? sprite.rect.height : 0f;
        public virtual float flexibleHeight => -1f;
        public virtual int layoutPriority => 0;
        public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera) => true;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
        public override Texture mainTexture => texture;

        public override void SetNativeSize()
        {
            if (texture != null && rectTransform != null)
            {
                rectTransform.sizeDelta = new Vector2(texture.width, texture.height);
            }
        }
    }

    public class Text : MaskableGraphic
    {
        string m_strText = "";
        public virtual string text { get => m_strText; set => m_strText = value ?? ""; }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public bool supportRichText { get; set; } = true;
        /// <summary>
        /// Width is characters times fontSize and height is lines times fontSize in this stub,
        /// unlike Unity, which measures the text with the font; for example "ab" at size 14 is 28
        /// wide and 14 high.
        /// </summary>
        public float preferredWidth => m_strText.Length * fontSize;
        public float preferredHeight => m_strText.Split('\n').Length * fontSize;
    }

    // ---- selectables -------------------------------------------------------------------------------------------

    public class Selectable : UIBehaviour, IMoveHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler,
        IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        public enum Transition
        {
            None = 0, ColorTint = 1, SpriteSwap = 2, Animation = 3
        }

        bool m_bInteractable = true;
        public bool interactable { get => m_bInteractable; set => m_bInteractable = value; }
        public Transition transition { get; set; } = Transition.ColorTint;
        public Graphic targetGraphic { get; set; }

        /// <summary>Interactable, and no CanvasGroup above it turns interaction off.</summary>
        public virtual bool IsInteractable()
        {
            if (!m_bInteractable)
            {
                return false;
            }
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (Component pcComp in t.gameObject.m_listComponents)
                {
                    if (pcComp is CanvasGroup g && g.enabled)
                    {
                        if (!g.interactable)
                        {
                            return false;
                        }
                        if (g.ignoreParentGroups)
                        {
                            return true;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Navigation finds nothing in this stub: each of these returns null, unlike Unity, which
        /// searches for a neighbour by the navigation settings.
        /// </summary>
        public virtual Selectable FindSelectableOnLeft() => null;
        public virtual Selectable FindSelectableOnRight() => null;
        public virtual Selectable FindSelectableOnUp() => null;
        public virtual Selectable FindSelectableOnDown() => null;
        public virtual void OnMove(AxisEventData eventData) { }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnPointerEnter(PointerEventData eventData) { }
        public virtual void OnPointerExit(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
        public virtual void Select() => EventSystem.current.SetSelectedGameObject(gameObject);
    }

    public class Button : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }

        void Press()
        {
            if (IsActive() && IsInteractable())
            {
                m_OnClick.Invoke();
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // A null eventData counts as a left click in this stub, unlike Unity, which reads
            // eventData.button and so throws on null.
            if (eventData == null || eventData.button == PointerEventData.InputButton.Left)
            {
                Press();
            }
        }

        public virtual void OnSubmit(BaseEventData eventData) => Press();
    }

    public class ToggleGroup : UIBehaviour
    {
        List<Toggle> m_listToggles = new List<Toggle>();
        public bool allowSwitchOff { get; set; }

        internal override void OnCloned()
        {
            base.OnCloned();
            m_listToggles = new List<Toggle>();
        }

        public void RegisterToggle(Toggle toggle)
        {
            if (!m_listToggles.Contains(toggle))
            {
                m_listToggles.Add(toggle);
            }
        }

        public void UnregisterToggle(Toggle toggle) => m_listToggles.Remove(toggle);

        /// <summary>Turns off every other toggle of the group (their events fire).</summary>
        public void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle pcOther in m_listToggles.ToArray())
            {
                if (pcOther != toggle && pcOther.isOn)
                {
                    pcOther.SetOff();
                }
            }
        }

        public bool AnyTogglesOn() => m_listToggles.Exists(t => t.isOn);
        internal bool AnyOtherOn(Toggle toggle) => m_listToggles.Exists(t => t.isOn && t != toggle);
        public IEnumerable<Toggle> ActiveToggles() => m_listToggles.FindAll(t => t.isOn);

        public void SetAllTogglesOff()
        {
            bool bOld = allowSwitchOff;
            allowSwitchOff = true;
            foreach (Toggle pcToggle in m_listToggles.ToArray())
            {
                pcToggle.isOn = false;
            }
            allowSwitchOff = bOld;
        }
    }

    public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        public Graphic graphic;
        public ToggleEvent onValueChanged = new ToggleEvent();
        ToggleGroup m_pcGroup;
        bool m_bIsOn;

        public ToggleGroup group
        {
            get { return m_pcGroup; }
            set
            {
                if (m_pcGroup != null)
                {
                    m_pcGroup.UnregisterToggle(this);
                }
                m_pcGroup = value;
                if (value != null && IsActive())
                {
                    value.RegisterToggle(this);
                    if (m_bIsOn)
                    {
                        value.NotifyToggleOn(this);
                    }
                }
            }
        }

        /// <summary>Setting it fires onValueChanged when the value changes; turning one on turns the others of its
        /// group off; a group that does not allow switching off keeps its last toggle on.</summary>
        public bool isOn
        {
            get { return m_bIsOn; }
            set
            {
                if (m_bIsOn == value)
                {
                    return;
                }
                if (!value && m_pcGroup != null && IsActive() && !m_pcGroup.allowSwitchOff && !m_pcGroup.AnyOtherOn(this))
                {
                    return;
                }
                m_bIsOn = value;
                if (value && m_pcGroup != null && IsActive())
                {
                    m_pcGroup.NotifyToggleOn(this);
                }
                if (graphic != null)
                {
                    // The check graphic's alpha jumps straight to 1 or 0 in this stub, unlike
                    // Unity, which by default cross-fades it.
                    graphic.canvasRenderer.SetAlpha(value ? 1f : 0f);
                }
                onValueChanged.Invoke(m_bIsOn);
            }
        }

        internal void SetOff()
        {
            m_bIsOn = false;
            if (graphic != null)
            {
                graphic.canvasRenderer.SetAlpha(0f);
            }
            onValueChanged.Invoke(false);
        }

        protected override void OnEnable()
        {
            if (m_pcGroup != null)
            {
                m_pcGroup.RegisterToggle(this);
            }
        }

        protected override void OnDisable()
        {
            if (m_pcGroup != null)
            {
                m_pcGroup.UnregisterToggle(this);
            }
        }

        public virtual void Rebuild(CanvasUpdate executing) { }
        public virtual void LayoutComplete() { }
        public virtual void GraphicUpdateComplete() { }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if ((eventData == null || eventData.button == PointerEventData.InputButton.Left) && IsActive() && IsInteractable())
            {
                isOn = !isOn;
            }
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (IsActive() && IsInteractable())
            {
                isOn = !isOn;
            }
        }
    }

    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        public class SubmitEvent : UnityEvent<string>
        {
        }

        string m_strText = "";
        OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        SubmitEvent m_OnEndEdit = new SubmitEvent();
        public Text textComponent { get; set; }
        public Graphic placeholder { get; set; }
        public int characterLimit { get; set; }
        public bool isFocused { get; private set; }

        /// <summary>Setting it cuts to characterLimit, shows it in textComponent and fires onValueChanged when it changes.</summary>
        public string text
        {
            get { return m_strText; }
            set
            {
                string s = value ?? "";
                if (characterLimit > 0 && s.Length > characterLimit)
                {
                    s = s.Substring(0, characterLimit);
                }
                if (s == m_strText)
                {
                    return;
                }
                m_strText = s;
                if (textComponent != null)
                {
                    textComponent.text = s;
                }
                m_OnValueChanged.Invoke(s);
            }
        }

        public OnChangeEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public OnChangeEvent onValueChange { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public SubmitEvent onEndEdit { get => m_OnEndEdit; set => m_OnEndEdit = value; }
        public void ActivateInputField() => isFocused = true;

        /// <summary>Ends editing: onEndEdit fires with the text, as when the player leaves the field.</summary>
        public void DeactivateInputField()
        {
            if (isFocused)
            {
                isFocused = false;
                m_OnEndEdit.Invoke(m_strText);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive() && IsInteractable())
            {
                ActivateInputField();
            }
        }

        public virtual void OnSubmit(BaseEventData eventData) => DeactivateInputField();
        public override void OnDeselect(BaseEventData eventData) => DeactivateInputField();
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        float m_fValue;
        SliderEvent m_OnValueChanged = new SliderEvent();
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public bool wholeNumbers { get; set; }
        public SliderEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }

        /// <summary>Clamped to [minValue, maxValue] (rounded with wholeNumbers); fires onValueChanged when it changes.</summary>
        public virtual float value
        {
            get { return m_fValue; }
            set
            {
                float f = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers)
                {
                    f = Mathf.Round(f);
                }
                if (f != m_fValue)
                {
                    m_fValue = f;
                    m_OnValueChanged.Invoke(f);
                }
            }
        }
    }

    public class Scrollbar : Selectable
    {
        /// <summary>
        /// A plain property in this stub, unlike Unity, whose setter clamps to 0..1 and fires
        /// onValueChanged; this Scrollbar has no onValueChanged at all.
        /// </summary>
        public float value { get; set; }
    }

    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler,
        IScrollHandler
    {
        public enum MovementType
        {
            Unrestricted = 0, Elastic = 1, Clamped = 2
        }

        public enum ScrollbarVisibility
        {
            Permanent = 0, AutoHide = 1, AutoHideAndExpandViewport = 2
        }

        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        Vector2 m_v2Normalized = new Vector2(0f, 1f);
        ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        RectTransform m_pcContent;
        /// <summary>Unset on missing art (a placeholder), it is the "Viewport/Content" child a default ScrollRect has.</summary>
        public RectTransform content { get => m_pcContent ?? (gameObject.isPlaceholder ? transform.Find("Viewport/Content") as RectTransform : null); set => m_pcContent = value; }
        public RectTransform viewport { get; set; }
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public Vector2 velocity { get; set; }
        public ScrollRectEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }

        /// <summary>Kept as given (0..1 each way); setting it fires onValueChanged when it changes.</summary>
        public Vector2 normalizedPosition
        {
            get { return m_v2Normalized; }
            set
            {
                if (value != m_v2Normalized)
                {
                    m_v2Normalized = value;
                    m_OnValueChanged.Invoke(value);
                }
            }
        }

        public float horizontalNormalizedPosition { get => m_v2Normalized.x; set => normalizedPosition = new Vector2(value, m_v2Normalized.y); }
        public float verticalNormalizedPosition { get => m_v2Normalized.y; set => normalizedPosition = new Vector2(m_v2Normalized.x, value); }
        public virtual void Rebuild(CanvasUpdate executing) { }
        public virtual void LayoutComplete() { }
        public virtual void GraphicUpdateComplete() { }
        public override bool IsActive() => base.IsActive() && content != null;
        public virtual void StopMovement() => velocity = Vector2.zero;
        public virtual void OnScroll(PointerEventData data) { }
        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { }
        public virtual void OnBeginDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth => -1f;
        public virtual float preferredWidth => -1f;
        public virtual float flexibleWidth => -1f;
        public virtual float minHeight => -1f;
        public virtual float preferredHeight => -1f;
        public virtual float flexibleHeight => -1f;
        public virtual int layoutPriority => -1;
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }
}

// Namespaces the code only imports: each holds one type so that the import resolves.
namespace UnityEngine.UI.Extensions
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Rendering
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Profiling
{
    internal static class NamespaceMarker
    {
    }
}
