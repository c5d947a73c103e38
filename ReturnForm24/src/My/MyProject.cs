// The VB project imported ConnectViews for every file (the connection-status controls MenuPage declares).
global using ConnectViews;
using System;

namespace ReturnForm24.My
{
    // What the VB "My" namespace gives this project: My.Application and My.Forms.
    internal static class MyProject
    {
        internal static readonly MyApplication Application = new MyApplication();
        internal static readonly MyForms Forms = new MyForms();

        internal sealed class MyApplication
        {
            public bool SaveMySettingsOnExit = true;
            public event EventHandler Shutdown;

            internal void OnShutdown()
            {
                Shutdown?.Invoke(this, EventArgs.Empty);
            }
        }

        internal sealed class MyForms
        {
            private GridData _GridData;

            // The default instance: a new form once the last one was closed.
            public GridData GridData
            {
                get
                {
                    if (_GridData == null || _GridData.IsDisposed)
                        _GridData = new GridData();
                    return _GridData;
                }
            }
        }
    }
}
