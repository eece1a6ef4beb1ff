/*
 * Wraps one damage report for display in a list, exposing its fields read-only and offering a
 * remove command. The command first asks for confirmation through the alert service. Only the OK
 * branch calls the removal callback supplied by the owner, passing this report's Id. The owner
 * therefore decides how the report is removed, and the item never changes any list itself.
 */
using System;
using MvvmCross.Core.ViewModels;
using QuasaDex.Resources.Core;
using QuasaDex.Misc.Core.Alerts;
using System.Collections.Generic;

namespace ObdeNo.Core
{
    public class DamageReportViewItem : MvxNotifyPropertyChanged, IViewItem
    {
        private readonly INMAlertService _dialogAlertService;
        private readonly Action<string> _onRemoveAction;
        /// <summary>
        /// Every property reads straight from this entry on each access, and none of them raise a
        /// change notification.
        /// </summary>
        private DamageReport _damageReportEntry;

        public DamageReportViewItem(DamageReport damageReportEntry, INMAlertService dialogAlertService, Action<string> onRemoveAction)
        {
            _damageReportEntry = damageReportEntry;
            _dialogAlertService = dialogAlertService;
            _onRemoveAction = onRemoveAction;
        }

        public string Id
        {
            get
            {
                return _damageReportEntry.Id;
            }
        }

        public string Description
        {
            get
            {
                return _damageReportEntry.Description;
            }
        }

        public DateTime CreationDate
        {
            get
            {
                return _damageReportEntry.CreationDate;
            }
        }

        public Int32 OperationHours
        {
            get
            {
                return _damageReportEntry.OperationHours;
            }
        }

        public IList<DamageReportDocument> Documents
        {
            get
            {
                return _damageReportEntry.Documents;
            }
        }

        public string LiUID
        {
            get
            {
                return _damageReportEntry.LiUID;
            }
        }
        
        /// <summary>
        /// A new command is built on every read. Its item parameter is ignored, and the fields of
        /// this instance are used instead.
        /// </summary>
        public IMvxCommand OnRemoveDamageReportCommand
        {
            get
            {
                return new MvxCommand<DamageReportViewItem>((item) =>
                {
                    // The message embeds the description shortened by Ellipsize with a limit of
                    // 50. The cancel callback is empty, so cancelling changes nothing.
                    _dialogAlertService.ShowConfirmationAlert(
                        NMResources.GetString("DamageReportsViewConfirmRemoveTitle"),
                        String.Format(NMResources.GetString("DamageReportsViewConfirmRemoveMessage"), _damageReportEntry.Description.Ellipsize(50)),
                        NMResources.GetString("CommonOk"),
                        NMResources.GetString("CommonCancel"),
                        () =>
                        {
                            _onRemoveAction(Id);
                        },
                        () =>
                        {

                        }
                    );
                }
                );
            }
        }
    }
}
