// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Controls), written from the program's calls.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple
    }

    public enum ButtonPredefines
    {
        Glyph,
        Combo
    }

    /// <summary>A button of a button editor (the combo arrow, the spin buttons).</summary>
    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; private set; }
    }
}
