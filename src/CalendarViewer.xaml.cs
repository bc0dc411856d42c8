/*
 * Partial WPF user control whose shown part only declares state: a DateTime, lists of Calendar and
 * Women records, and settable Freeze and SelectDay values. The Calendar alias picks the model
 * class over the WPF Calendar control.
 */
using System;
using System.Collections.Generic;
using WinForms = System.Windows.Forms;

using Zaltenix.Framework.Winform.Child.Enums;
using Zaltenix.Framework.Winform.Child;

using Zaltenix.Data;
using Zaltenix.Framework.Message;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Zaltenix.Classes.Model;
using System.Globalization;
using Xceed.Wpf.Toolkit;
using Calendar = Zaltenix.Classes.Model.Calendar;

namespace WpfApp5
{
    /// <summary>
    /// Interaction logic for CalendarViewer.xaml
    /// </summary>
    public partial class CalendarViewer : UserControl
    {
        private DateTime m_ViewYM;
        private List<Calendar> CalendarViewList;
        private List<Women> WomenViewList;
        public bool Freeze { get; set; }
        public int SelectDay { get; set; }
    }
}
