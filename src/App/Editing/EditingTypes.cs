/*
 * Declares plain types with no behavior of their own: two ordinal enums, two small interfaces, a
 * spacing constant and two uint enums of bit values. Only AccessRights builds members from other
 * members, so each type can be edited on its own terms.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Data.Common;
using Microsoft.Win32;
using WinSQL.Logic;

namespace App.Editing
{
    /// <summary>
    /// Members take the values 0 to 11 by position, so Unset is what default(StateKind) and any
    /// unassigned field of this type yield.
    /// </summary>
    public enum StateKind
    {
        Unset,

        Reading,

        Writing,

        Locked,

        Unlocked,

        Open,

        Closed,

        Dirty,

        Clean,

        Hidden,

        Visible,

        Maximized
    }

    /// <summary>
    /// Neutral sits at 0, so any Placement that is never set reads as Neutral.
    /// </summary>
    public enum Placement
    {
        Neutral,

        Left,

        Center,

        Right
    }

	public interface IActivatable
	{
        void OnActivated(System.EventArgs p0);   

        void OnDeactivate(System.EventArgs p0);
    }

    internal interface IControlHost
    {
        System.Windows.Forms.Control GetHost();
    }

    internal static class LayoutConstants
    {
        public const int DefaultSpacing = 24;
    }

    /// <summary>
    /// Each member is a single distinct bit from 0x1 up to 0x4000, so values can be OR-ed together
    /// and tested with HasFlag without one member's bit hiding another's.
    /// </summary>
    [System.Flags()]
    internal enum WindowStyles : uint
    {
        Enabled = 0x1,
        Visible = 0x2,
        Disabled = 0x4,
        Bordered = 0x8,
        Clipped = 0x10,
        Raised = 0x20,
        Sunken = 0x40,
        Focused = 0x80,
        Selected = 0x100,
        Highlighted = 0x200,
        Pressed = 0x0400,
        Hovered = 0x800, /* 0x800 (2048 decimal) */
        Marked = 0x1000, /* 0x1000 (4096 decimal) */
        Dragging = 0x2000,
        Resizing = 0x4000,
    }

    /// <summary>
    /// Several names share a value, such as Offline and OfflineAlias, or Directory and
    /// DeleteOnClose, so turning a value back into a name cannot tell those members apart.
    /// </summary>
    internal enum AccessRights : uint
    {
        None = 0x0,
        ReadAccess = 0x80000000,
        WriteAccess = 0x40000000,
        ExecuteAccess = 0x20000000,
        AllAccess = 0x10000000,
        ReadWrite = 0x08000000,
        Sequential = 0x04000000,
        Random = 0x02000000,
        Synchronous = 0x01000000,
        /// <summary>
        /// 0xC00000 is the Encrypted bit (0x800000) and the Compressed bit (0x400000) together.
        /// </summary>
        Asynchronous = 0xC00000,
        Encrypted = 0x00800000,
        Compressed = 0x00400000,
        Archive = 0x00200000,
        ReadOnlyAttribute = 0x00100000,
        SystemFile = 0x00080000,
        Directory = 0x00040000,
        Offline = 0x00020000,
        Temporary = 0x00010000,
        OfflineAlias = 0x00020000,
        TemporaryAlias = 0x00010000,
        NoneAlias = 0x0,
        ExecuteAlias = 0x20000000,
        DeleteOnClose = 0x00040000,
        /// <summary>
        /// 0x80880000 is exactly ReadAccess, Encrypted and SystemFile OR-ed together.
        /// </summary>
        GenericAccess = 0x80880000,
        /// <summary>
        /// Asynchronous is 0x00C00000 and StandardAlias is 0x00CF0000, which already holds those
        /// bits, so Standard also comes out as 0x00CF0000.
        /// </summary>
        Standard = Asynchronous | StandardAlias,
        StandardAlias = 0x00cf0000,
        WriteThrough = 0x40000000 /* 0x40000000 (1073741824 decimal) */
    }
}
