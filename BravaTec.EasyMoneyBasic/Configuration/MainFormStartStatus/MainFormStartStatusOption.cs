/*
 * Holds the main form's last active page, window state, position and size as a
 * System.Configuration section. Each property reads and writes the section's indexer under the
 * same key its ConfigurationProperty attribute declares, so the two strings must stay identical.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace BravaTec.EasyMoneyBasic.Configuration.MainFormStartStatus
{
    public class MainFormStartStatusOption : ConfigurationSection, IDisposable
    {
        [ConfigurationProperty("CurrentActivePage")]
        public String CurrentActivePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this["CurrentActivePage"].ToString(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this["CurrentActivePage"] = value; }
        }
        [ConfigurationProperty("FormLastState")]
        public FormWindowState FormLastState
        {
            // The cast unboxes the stored object, so it must hold a FormWindowState and not, for
            // example, its integer value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (FormWindowState)this["FormLastState"]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this["FormLastState"] = value; }
        }
        [ConfigurationProperty("FormLastPosition")]
        public Point FormLastPosition
        {
            // The stored object must be a Point, since the cast unboxes it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Point)this["FormLastPosition"]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this["FormLastPosition"] = value; }
        }
        [ConfigurationProperty("FormLastSize")]
        public Size FormLastSize
        {
            // The stored object must be a Size, since the cast unboxes it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Size)this["FormLastSize"]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this["FormLastSize"] = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Dispose only suppresses finalization and releases nothing, so repeated calls have no
            // further effect.
            GC.SuppressFinalize(this);
        }
    }
}
