/*
 * Read-only list view of one news entry. Date comes from the modification time, while Subtitle is
 * the creation time converted with ToString.
 */
using MvvmCross.Core.ViewModels;
using QuasaDex.Resources.Core;
using QuasaDex.Misc.Core.Alerts;
using System;

namespace ObdeNo.Core
{
    public class NewsViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        private AppNewsEntry _newsEntry;

        /// <summary>
        /// No change notifications are raised; the entry is read on each property access.
        /// </summary>
        public NewsViewItem(AppNewsEntry newsEntry)
        {
            _newsEntry = newsEntry;
        }

        public string Id
        {
            get
            {
                return _newsEntry.Id;
            }
        }

        public String Title
        {
            get
            {
                return _newsEntry.Title;
            }
        }

        public String Text
        {
            get
            {
                // Text exposes the entry's Body field.
                return _newsEntry.Body;
            }
        }

        public DateTime Date
        {
            get
            {
                return _newsEntry.ModifiedOn;
            }
        }

        public string Subtitle
        {
            get
            {
                return _newsEntry.CreatedOn.ToString();
            }
        }
    }
}
