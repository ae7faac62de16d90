/*
 * Holds a display label and a set of reference dates (a base date, a week start and end, and a
 * base month) as plain settable properties on a Livet notification object.
 */
using System;
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.IO;
using Livet.EventListeners;
using Livet.Messaging.Windows;

namespace LivetPMS.ViewModels
{
    public class DateSource : NotificationObject
    {
        public string ShowItemLabel { set; get; }
        public DateTime baseDate { set; get; }
        public DateTime dateStartWeek { set; get; }
        public DateTime dateEndWeek { set; get; }
        public DateTime baseMonth { set; get; }
    }
}
