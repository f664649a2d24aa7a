// Stand-in for Xamarin.Forms.Platform.Android: the renderer bases, their event arguments, the
// platform effect and the creation of a renderer for an element through Forms' Registrar.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public static class Platform
    {
        /// <summary>
        /// An element with no registered renderer throws here. Xamarin.Forms falls back to a
        /// default renderer instead.
        /// </summary>
        public static AViewGroup CreateRendererWithContext(VisualElement element, Context context)
        {
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context)
                ?? throw new InvalidOperationException($"No renderer registered for {element.GetType()}");
            renderer.SetElement(element);
            return (AViewGroup)renderer;
        }
    }

    public interface IVisualElementRenderer : IRegisterable
    {
        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    public abstract class PlatformEffect : PlatformEffect<AViewGroup, AView>
    {
    }

    /// <summary>
    /// Creates its native control when it gets an element, watches the element's properties and
    /// gives its effects their container and control; disposed, it stops watching and drops its control.
    /// </summary>
    public abstract class ViewRenderer<TView, TNativeView> : AViewGroup, IVisualElementRenderer, IEffectControlProvider
        where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnElementPropertyChanged;
                oldElement.EffectControlProvider = null;
            }
            Element = (TView)element;
            OnElementChanged(new ElementChangedEventArgs<TView>(oldElement, Element));
            Element.PropertyChanged += OnElementPropertyChanged;
            Element.EffectControlProvider = this;
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            if (e.NewElement != null && Control == null)
            {
                // The base creates the native control itself through its Context constructor. In
                // Xamarin.Forms each renderer creates its own control and calls SetNativeControl.
                SetNativeControl((TNativeView)Activator.CreateInstance(typeof(TNativeView), Context));
            }
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Element != null)
                    Element.PropertyChanged -= OnElementPropertyChanged;
                Control = null;
            }
            base.Dispose(disposing);
        }

        void IEffectControlProvider.RegisterEffect(Effect effect)
        {
            if (effect is PlatformEffect platformEffect)
            {
                platformEffect.SetContainer(this);
                platformEffect.SetControl(Control);
            }
        }
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
    {
        public DatePickerRenderer(Context context) : base(context)
        {
        }
    }

    public class TimePickerRenderer : ViewRenderer<TimePicker, EditText>
    {
        public TimePickerRenderer(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// Shows the entry's text in its EditText.
    /// </summary>
    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
                Control.Text = e.NewElement.Text ?? string.Empty;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Entry.TextProperty.PropertyName)
                Control.Text = Element.Text ?? string.Empty;
        }
    }

    /// <summary>
    /// Unlike Xamarin.Forms, this renderer neither loads the element's Source nor sets a web client
    /// or JavaScript settings; it only holds the native web view.
    /// </summary>
    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
    {
        public WebViewRenderer(Context context) : base(context)
        {
        }
    }
}
