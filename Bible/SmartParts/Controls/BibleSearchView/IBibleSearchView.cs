/*
 * Defines what a Bible search view must offer: a presenter gives it Bible and book lists and reads
 * back the search parameters. The presenter also sends status and "did you mean" text to it.
 * Results go into a tab workspace that the view exposes. The enum lists three ways to match words,
 * and the static class holds two string keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CABDevExpress.Workspaces;
using Bible.Core.Common;
using Bible.Core.Binders;

namespace Bible.SmartParts.Controls.BibleSearchView 
{
    /// <summary>
    /// This is the search Contining Enumeration
    /// </summary>
    public enum  SearchContainingEnum
    {
        /// <summary>
        /// No explicit values are given, so these take 0, 1 and 2 in declaration order.
        /// </summary>
        AllWords,
        AnyWord,
        Phrase
    }

    public interface IBibleSearchView 
    {
        void SetBibleList(List<StringIntDataItem> BibleNames);
        void SetBookList(List<BookPickerInfo> BookNames);
        BibleSearchParameters BibleSearchParameters { get; }
        XtraTabWorkspace SearchResultWorkSpace { get; }
        void SetStatusMessage(String TextMessage);
        void SetInitialValuesFromPassedInSearch(BibleSearchParameters Parameters);
        void SetDidYouMean(string DisplayText, string Suggestion);
    }

    #region Bible Search Constants

    /// <summary>
    /// Bible Search constants
    /// </summary>
    public static class BibleSearchViewConstants
    {
        /// <summary>
        /// Publisher and subscriber must use this exact string to match each other.
        /// </summary>
        public const string SearchCommand = "command://BibleSearchViewConstants.SearchCommand";
        public const string StateBibleID = "StateBibleID";
    }

    #endregion region
}
