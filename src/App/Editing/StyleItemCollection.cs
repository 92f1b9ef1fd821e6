/*
 * Builds a fixed, read-only set of five state styles from one color palette and maps any supported
 * state onto one of them. The constructor fills the list in a fixed order, and GetByState relies
 * on that order by returning entries by position. Each pair of related states shares one style. A
 * small control that cannot be selected is also defined here.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Reflection;

namespace App.Editing
{
    [DefaultMember("Item")]
    public class StyleItemCollection : ReadOnlyCollection<QueryEditor.StateStyle>
    {
        internal StyleItemCollection(Styling.ColorPalette palette)
            : base(new System.Collections.Generic.List<QueryEditor.StateStyle>())
        {
            // The order of these five adds must match the indices in GetByState: 0 Closed, 1
            // Clean, 2 Visible, 3 Dirty, 4 Hidden.
            Items.Add(new QueryEditor.StateStyle(palette, StateKind.Closed));
            Items.Add(new QueryEditor.StateStyle(palette, StateKind.Clean));
            Items.Add(new QueryEditor.StateStyle(palette, StateKind.Visible));
            Items.Add(new QueryEditor.StateStyle(palette, StateKind.Dirty));
            Items.Add(new QueryEditor.StateStyle(palette, StateKind.Hidden));
        }

        public QueryEditor.StateStyle GetByState(StateKind state)
        {
            // For example, Writing returns Items[3], the same style as Dirty, and Unlocked returns
            // Items[4], the Hidden style. A state outside the ten listed throws
            // ArgumentOutOfRangeException.
            if (state == StateKind.Closed)
                return Items[0];
            else if ((state == StateKind.Clean) || (state == StateKind.Locked))
                return Items[1];
            else if ((state == StateKind.Visible) || (state == StateKind.Open))
                return Items[2];
            else if ((state == StateKind.Dirty) || (state == StateKind.Writing))
                return Items[3];
            else if ((state == StateKind.Hidden) || (state == StateKind.Unlocked))
                return Items[4];
            else
                throw new ArgumentOutOfRangeException();
        }
    }
    internal class NonSelectableControl : Control
    {
        public NonSelectableControl()
        {
            // Turning off the Selectable style keeps this control from taking the selection.
            SetStyle(ControlStyles.Selectable, false);
        }
    }
}
