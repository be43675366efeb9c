/*
 * Defines a verse list view bound to a typed dataset with a TLA picker. It exposes the chosen TLA,
 * the verses to add and the selected row, and it shows an HTML report or a bad-format message.
 */
using System;
using System.Windows.Forms;
using Bible.Core.Binders;
using System.Collections.Generic;

namespace Bible.SmartParts.Controls.VerseList
{ 
    public interface IVerseList
    {
        void SetVerseListDataSource(VerseListDataset Dataset);
        void SetTLADataSource(List<StringValueDataItem> TLAs, String ChosenBibleName);
        void CloseAllEditors();
        void SetHTMLReport(String HTML);
        void ShowBadFormattedBibleReference(String Message);
        string BibleTLA { get;  }
        string VersesToBeAdded { get; }
        /// <summary>
        /// Typed row from the dataset that SetVerseListDataSource supplies.
        /// </summary>
        VerseListDataset.VerseListRow SelectedVerseList { get; }
    }
}
