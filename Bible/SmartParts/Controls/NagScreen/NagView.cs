using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Bible.Core.CommonUI.BaseControls;
using Bible.SmartParts.Core.Common;

namespace Bible.SmartParts.Controls.NagScreen
{
    /// <summary>
    /// Offers the $2.99 CD: "Get the CD" opens the CD page of the web site, "Continue" goes on to the program.
    /// The two buttons change places at random, so the one wanted is read before it is clicked
    /// </summary>
    [SmartPart]
    public partial class NagView : BibleUserControl, INag
    {
        #region CTOR

        /// <summary>
        /// The CD and Continue buttons start where the designer placed them; SetRandomButton may
        /// swap them.
        /// </summary>
        public NagView()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The designer has no injected presenter, so the presenter is not called there.
        /// </summary>
        private void NagView_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            presenter.OnViewReady();
        }

        /// <summary>
        /// The address comes from the FreeCDURL app setting. The form closes after the page is
        /// opened.
        /// </summary>
        private void btnGetCD_Click(object sender, EventArgs e)
        {
            GeneralTools.InternetRun(ConfigurationManager.AppSettings["FreeCDURL"]);
            CloseThisForm();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            CloseThisForm();
        }

        /// <summary>
        /// FindForm returns null when the control is not on a form, and then nothing is closed.
        /// </summary>
        private void CloseThisForm()
        {
            Form form = FindForm();
            if (form != null)
                form.Close();
        }

        #endregion

        #region Presenter

        private NagPresenter presenter;

        [Dependency]
        public NagPresenter Presenter
        {
            get { return presenter; }
            set
            {
                presenter = value;
                presenter.View = this;
            }
        }

        #endregion Presenter

        #region WorkItem

        private NagWorkItem workItem;

        [Dependency]
        public NagWorkItem WorkItem
        {
            get { return workItem; }
            set { workItem = value; }
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Puts "Get the CD" on the left or on the right at random, "Continue" in the other place
        /// </summary>
        public void SetRandomButton()
        {
            // Both spots are taken from the current positions, so swapping again only trades the
            // same two places. The top comes from btnGetCD; both buttons share it.
            Point left = new Point(Math.Min(btnGetCD.Left, btnContinue.Left), btnGetCD.Top);
            Point right = new Point(Math.Max(btnGetCD.Left, btnContinue.Left), btnGetCD.Top);
            // A new Random is created on each call, seeded from the clock.
            bool getCDOnTheLeft = new Random().Next(2) == 0;

            btnGetCD.Location = getCDOnTheLeft ? left : right;
            btnContinue.Location = getCDOnTheLeft ? right : left;
        }

        #endregion
    }
}
