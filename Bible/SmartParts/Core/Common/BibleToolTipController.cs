/*
 * Gives the application one shared DevExpress tooltip controller, created lazily under a lock. It
 * can show a title-and-body super tooltip at the current mouse cursor position.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Bible.SmartParts.Core.Common
{
    class BibleToolTipController
    {
        /// <summary>
        /// Guards the creation check, so concurrent first calls to Instance build only one
        /// controller.
        /// </summary>
        private static readonly object padlockThreadSafeSingleton = new object();
        DefaultToolTipController _DefaultToolTipController = null;

        private BibleToolTipController()
        {
            _DefaultToolTipController = new DefaultToolTipController();
        }
        static bool instanceFlag = false;
        static BibleToolTipController singleton = null;

        public static BibleToolTipController Instance()
        {
            lock (padlockThreadSafeSingleton)
            {
                // instanceFlag, not a null test, marks creation. After the first call, every
                // caller receives the same object.
                if (!instanceFlag)
                {
                    singleton = new BibleToolTipController();
                    instanceFlag = true;
                }
            }
            return singleton;
        }

        public ToolTipController DefaultController 
        { 
            get {return _DefaultToolTipController.DefaultController; }
        }
        /// <summary>
        /// Builds a super tip with the title, a separator and a single item holding Body, using
        /// image index 0. The tip is shown at the screen position of the cursor at call time.
        /// </summary>
        public void ShowSuperTip(string Title, string Body)
        {
            ToolTipControllerShowEventArgs e = new ToolTipControllerShowEventArgs();
            SuperToolTip t = new SuperToolTip();
            t.Items.AddTitle(Title);
            t.Items.AddSeparator();
            ToolTipItem ti = new ToolTipItem();
            ti.ImageIndex = 0;
            ti.Text = Body;
            t.Items.Add(ti);
            e.SuperTip = t;
            e.ToolTipType = ToolTipType.SuperTip;
            _DefaultToolTipController.DefaultController.ShowHint(e, System.Windows.Forms.Cursor.Position);
        }
    }
}
