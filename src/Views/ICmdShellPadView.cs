using System;
using System.Collections.Generic;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Core;

namespace AlveNix.Mellalio.Tray.Views
{
    /// <summary>
    /// The view raises NewCmd and AutoComplete with CmdShellArgs, and gets shell output through
    /// UpdateShellText and suggestions through UpdateAutoComplete.
    /// </summary>
    interface ICmdShellPadView
    {
        void CmdShellOK();
        void UpdateShellText(CmdShellData cmdShellData);
        void UpdateAutoComplete(IEnumerable<string> options);
        event EventHandler<CmdShellArgs> NewCmd;
        event EventHandler<CmdShellArgs> AutoComplete;
    }
}
