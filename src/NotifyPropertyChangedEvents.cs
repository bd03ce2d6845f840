using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IxreNo
{
    /// <summary>
    /// Mono's Windows Forms binding does not listen to INotifyPropertyChanged: a bound control
    /// refreshes only on an event named "{Property}Changed", which it looks up with
    /// TypeDescriptor.GetEvents. For the NotifyPropertyChanged models this provider adds such an
    /// event for every property that has none, raised when PropertyChanged names the property.
    /// (.NET's binding listens to PropertyChanged itself and never asks for these events.)
    /// </summary>
    class NotifyPropertyChangedEvents : TypeDescriptionProvider
    {
        public NotifyPropertyChangedEvents() : base(TypeDescriptor.GetProvider(typeof(object)))
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new Descriptor(base.GetTypeDescriptor(objectType, instance));
        }

        class Descriptor : CustomTypeDescriptor
        {
            public Descriptor(ICustomTypeDescriptor parent) : base(parent)
            {
            }

            public override EventDescriptorCollection GetEvents()
            {
                return AddChangedEvents(base.GetEvents());
            }

            public override EventDescriptorCollection GetEvents(Attribute[] attributes)
            {
                return AddChangedEvents(base.GetEvents(attributes));
            }

            EventDescriptorCollection AddChangedEvents(EventDescriptorCollection events)
            {
                List<EventDescriptor> all = events.Cast<EventDescriptor>().ToList();
                foreach (PropertyDescriptor property in GetProperties())
                {
                    if (events.Find(property.Name + "Changed", false) == null)
                    {
                        all.Add(new ChangedEvent(property));
                    }
                }
                return new EventDescriptorCollection(all.ToArray());
            }
        }

        class ChangedEvent : EventDescriptor
        {
            readonly PropertyDescriptor property;
            readonly Dictionary<Delegate, PropertyChangedEventHandler> hooks = new Dictionary<Delegate, PropertyChangedEventHandler>();

            public ChangedEvent(PropertyDescriptor property) : base(property.Name + "Changed", null)
            {
                this.property = property;
            }

            public override Type ComponentType { get { return property.ComponentType; } }
            public override Type EventType { get { return typeof(EventHandler); } }
            public override bool IsMulticast { get { return true; } }

            public override void AddEventHandler(object component, Delegate value)
            {
                PropertyChangedEventHandler hook = (sender, e) =>
                {
                    if (e.PropertyName == property.Name)
                        ((EventHandler)value)(sender, e);
                };
                hooks[value] = hook;
                ((INotifyPropertyChanged)component).PropertyChanged += hook;
            }

            public override void RemoveEventHandler(object component, Delegate value)
            {
                PropertyChangedEventHandler hook;
                if (hooks.TryGetValue(value, out hook))
                {
                    ((INotifyPropertyChanged)component).PropertyChanged -= hook;
                    hooks.Remove(value);
                }
            }
        }
    }
}
