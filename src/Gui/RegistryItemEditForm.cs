using System;
using System.Globalization;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Core;
using AlveNix.Mellalio.Tray.Interfaces;
using Microsoft.Win32;

namespace AlveNix.Mellalio.Tray.Gui
{
    /// <summary>
    /// Edits the data of one registry value. OK raises Edit; the form stays open until the pad
    /// learns that the agent saved the value.
    /// </summary>
    internal partial class RegistryItemEditForm : Form, IUserActivityNotifier
    {
        private readonly RemoteRegistryContent.RegistryItem _item;

        public RegistryItemEditForm(RemoteRegistryContent.RegistryItem item)
        {
            InitializeComponent();
            _item = item;
            txtName.Text = item.Item.Name;
            var value = item.Item.Value;
            switch (item.Item.ValueKind)
            {
                case RegistryValueKind.MultiString:
                    txtValue.Multiline = true;
                    Height += 80;
                    txtValue.Lines = (string[])value;
                    break;
                case RegistryValueKind.DWord:
                    txtValue.Text = ((int)value).ToString(CultureInfo.InvariantCulture);
                    break;
                case RegistryValueKind.QWord:
                    txtValue.Text = ((long)value).ToString(CultureInfo.InvariantCulture);
                    break;
                default:
                    txtValue.Text = (string)value;
                    break;
            }
            txtValue.TextChanged += (s, e) => UserActivityEvent?.Invoke(s, e);
        }

        public event EventHandler UserActivityEvent;
        public event EventHandler<RegistryEditArgs> Edit;

        private void btnOK_Click(object sender, EventArgs e)
        {
            object value;
            switch (_item.Item.ValueKind)
            {
                case RegistryValueKind.MultiString:
                    value = txtValue.Lines;
                    break;
                case RegistryValueKind.DWord:
                    int dword;
                    if (!int.TryParse(txtValue.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out dword))
                    {
                        errorProvider.SetError(txtValue, "Enter a whole number.");
                        return;
                    }
                    value = dword;
                    break;
                case RegistryValueKind.QWord:
                    long qword;
                    if (!long.TryParse(txtValue.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out qword))
                    {
                        errorProvider.SetError(txtValue, "Enter a whole number.");
                        return;
                    }
                    value = qword;
                    break;
                default:
                    value = txtValue.Text;
                    break;
            }
            errorProvider.SetError(txtValue, string.Empty);
            Edit?.Invoke(this, new RegistryEditArgs(new RegistryEditRequest
            {
                RegKeyPath = _item.Root,
                ValueName = _item.Item.Name,
                RequestType = RegistryEditRequestType.EditValue,
                Value = value,
                ValueKind = _item.Item.ValueKind,
                IsDefaultItem = _item.Item.IsDefaultItem
            }, null));
        }
    }
}
