using System;
using System.ComponentModel;

namespace Valrovio.Domain.Abstract
{
    /// <summary>
    /// A bindable list of entities that remembers each item's saved values, so that changes can be undone
    /// per item or all together. The application hands in its implementation.
    /// </summary>
    public interface IChangeTrackingBindingList : IBindingList
    {
        /// <summary>Raised when an item is added, removed or changed.</summary>
        event EventHandler DataChanged;
        /// <summary>Raised when the current values become the saved ones (ResetTracking).</summary>
        event EventHandler TrackingReset;
        bool IsDirty { get; }
        void UndoItemChanges(object item);
        void UndoAllChanges();
        void ResetTracking();
    }

    /// <summary>An entity of the domain; implementations are also ICloneable.</summary>
    public interface IBaseEntity
    {
        /// <summary>Takes the values of source (an entity of the same type).</summary>
        void CopyValues(IBaseEntity source);
    }
}
