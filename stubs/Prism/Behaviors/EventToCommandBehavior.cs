// Stand-in for Prism.Behaviors.EventToCommandBehavior (Prism.Forms): runs a command when the named event
// of the attached element fires (EventName, Command, CommandParameter; the element's BindingContext flows in).
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace Prism.Behaviors
{
    public class BehaviorBase<T> : Behavior<T> where T : BindableObject
    {
        public T AssociatedObject { get; private set; }

        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);
            AssociatedObject = bindable;
            if (bindable.BindingContext != null) BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(T bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            AssociatedObject = null;
        }

        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = AssociatedObject.BindingContext;
        }
    }

    /// <summary>
    /// Only EventName, Command and CommandParameter are offered. Prism's class also has
    /// EventArgsConverter, EventArgsConverterParameter and EventArgsParameterPath, so XAML that
    /// sets those finds no such property here.
    /// </summary>
    public class EventToCommandBehavior : BehaviorBase<BindableObject>
    {
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

        private EventInfo mEventInfo;
        private Delegate mHandler;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void OnAttachedTo(BindableObject bindable)
        {
            base.OnAttachedTo(bindable);
            mEventInfo = bindable.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"EventToCommandBehavior: cannot find an event named '{EventName}' on {bindable.GetType().Name}.");
            var onEvent = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEventRaised));
            mHandler = onEvent.CreateDelegate(mEventInfo.EventHandlerType, this);
            mEventInfo.AddEventHandler(bindable, mHandler);
        }

        protected override void OnDetachingFrom(BindableObject bindable)
        {
            if (mEventInfo != null && mHandler != null) mEventInfo.RemoveEventHandler(bindable, mHandler);
            mEventInfo = null;
            mHandler = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnEventRaised(object sender, EventArgs eventArgs)
        {
            var command = Command;
            if (command == null) return;
            // Prism hands on the CommandParameter only (null when none is set), never the raw event args.
            var parameter = CommandParameter;
            if (command.CanExecute(parameter)) command.Execute(parameter);
        }
    }
}
