/*
 * Turns a Report's four proportion values into labelled chart points, pairing each value with a
 * localized header string taken from the project resources.
 */
using Livet;
using Livet.Commands;
using Livet.Messaging;
using Livet.Messaging.IO;
using Livet.EventListeners;
using Livet.Messaging.Windows;
using System.Collections.Generic;
using LivetPMS.Models;

namespace LivetPMS.ViewModels
{
    public class ViewChart
    {
        public string MachineName { set; get; }
        public string Operator { set; get; }
        public string ProductionOrder { set; get; }
        public List<KeyValuePair<string, double>> ChartItems { set; get; }


        public ViewChart()
        {
            ChartItems = new List<KeyValuePair<string, double>>();
        }

        /// <summary>
        /// Builds a new list instead of clearing the old one, so any holder of the previous list
        /// keeps the old values. ViewChart implements no change notification, so nothing tells a
        /// binding that ChartItems was replaced.
        /// </summary>
        public void chartUpdate( Report src )
        {
            ChartItems = new List<KeyValuePair<string, double>>();
            // Each value is cast to double, and entries keep a fixed order: sewing, arrangements,
            // thread break, error.
            ChartItems.Add(new KeyValuePair<string, double>(Properties.Resources.Report_Header_SewingProportion, (double)src.SewingProportion));
            ChartItems.Add(new KeyValuePair<string, double>(Properties.Resources.Report_Header_ArrangementsProportion, (double)src.ArrangementsProportion));
            ChartItems.Add(new KeyValuePair<string, double>(Properties.Resources.Report_Header_ThreadBreakProourtion, (double)src.ThreadBreakProportion));
            ChartItems.Add(new KeyValuePair<string, double>(Properties.Resources.Report_Header_ErrorProportion, (double)src.ErrorProportion));
        }

    }
}
