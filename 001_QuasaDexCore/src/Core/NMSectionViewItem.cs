/*
 * Models one section of a sectioned list, with a header, its rows and a footer, and raises
 * property-change notifications on each change. Generic subclasses re-expose these properties with
 * typed getters and setters that cast the same base fields, so every typed view reads and writes
 * one shared value.
 */
using System.Collections;
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;

namespace QuasaDex.Core.Core
{
    public class NMSectionViewItem : MvxNotifyPropertyChanged
    {
        private object _header;

        public object Header
        {
            get => _header;
            // Raises PropertyChanged on every set, even when the new value equals the old one.
            set
            {
                _header = value;
                RaisePropertyChanged(nameof(Header));
            }
        }

        private IEnumerable _items;

        public IEnumerable Items
        {
            get => _items;
            set
            {
                _items = value;
                RaisePropertyChanged(nameof(Items));
            }
        }

        private object _footer;

        public object Footer
        {
            get => _footer;
            set
            {
                _footer = value;
                RaisePropertyChanged(nameof(Footer));
            }
        }
    }

    public class NMSectionViewItem<TRowItemType> : NMSectionViewItem
    {
        /// <summary>
        /// The getter casts whatever the base holds, so a value set through the untyped Items that
        /// is not an IEnumerable&lt;TRowItemType&gt; throws InvalidCastException on read.
        /// </summary>
        public new IEnumerable<TRowItemType> Items
        {
            get => (IEnumerable<TRowItemType>)base.Items;
            set => base.Items = value;
        }
    }

    public class NMSectionViewItem<TRowItemType, THeaderItemType>
        : NMSectionViewItem<TRowItemType>
    {
        public new THeaderItemType Header
        {
            // With a value-type THeaderItemType, reading before a header is set throws, because a
            // null reference cannot be unboxed to a value type.
            get => (THeaderItemType)base.Header;
            set => base.Header = value;
        }
    }

    public class NMSectionViewItem<TRowItemType, THeaderItemType, TFooterItemType>
        : NMSectionViewItem<TRowItemType, THeaderItemType>
    {
        public new TFooterItemType Footer
        {
            get => (TFooterItemType)base.Footer;
            set => base.Footer = value;
        }
    }

    public class NMListSectionViewItem<
        TRowItemType
    > : NMSectionViewItem<TRowItemType>
    {
        public new IList<TRowItemType> Items
        {
            // Narrows Items to IList<TRowItemType> so rows can be indexed; a plain sequence
            // assigned through a base-typed reference fails this cast.
            get => (IList<TRowItemType>)base.Items;
            set => base.Items = value;
        }
    }

    public class NMListSectionViewItem<
        TRowItemType,
        THeaderItemType
    > : NMSectionViewItem<TRowItemType, THeaderItemType>
    {
        public new IList<TRowItemType> Items
        {
            get => (IList<TRowItemType>)base.Items;
            set => base.Items = value;
        }
    }

    public class NMListSectionViewItem<
        TRowItemType,
        THeaderItemType,
        TFooterItemType
    > : NMSectionViewItem<TRowItemType, THeaderItemType, TFooterItemType>
    {
        public new IList<TRowItemType> Items
        {
            get => (IList<TRowItemType>)base.Items;
            set => base.Items = value;
        }
    }
}
