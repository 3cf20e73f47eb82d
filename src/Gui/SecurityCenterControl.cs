/*
 * Builds a grid of security products and their state from a flat sequence of audit field values,
 * with one row per product and check or cross images for the enabled and up-to-date columns.
 * DisplayAudit first collects the fields into one four-slot array per product, keyed by object
 * name and product name; it then clears the grid and writes one row per array. The array slots
 * are, in order: type text, product name, enabled image and updated image. The constructor swaps
 * the column headers for resource strings, and handleResize sets ListView column widths from
 * percentages held in each column's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AlveNix.Mellalio.Core.Agent;
using AlveNix.Mellalio.Tray.Properties;

namespace AlveNix.Mellalio.Tray.Gui
{
    public partial class SecurityCenterControl : UserControl
    {
        public SecurityCenterControl()
        {
            // This must run first because the columns are created here, and they are null until it
            // returns.
            InitializeComponent();
            colProduct.HeaderText = Resources.securitycenter_column_product;
            colEnabled.HeaderText = Resources.securitycenter_column_enabled;
            colUpdated.HeaderText = Resources.securitycenter_column_uptodate;
            colType.HeaderText = Resources.securitycenter_column_producttype;
        }

        /// <summary>
        /// AllowUserToAddRows is false, so no placeholder new row stays behind after this call.
        /// </summary>
        public void Clear()
        {
            gridSecurityCenter.Rows.Clear();
        }

        /// <summary>
        /// A null sequence returns at once and leaves the current rows in place; a non-null
        /// sequence, even an empty one, replaces them all.
        /// </summary>
        public void DisplayAudit(IEnumerable<AuditFieldValue> deviceInfoData)
        {
            int notUpdatedCount = 0;
            if (deviceInfoData != null)
            {
                // The key pairs the object name with the product name, so an antivirus and an
                // antispyware entry with the same instance name still become two rows. Each value
                // is an array shared by every field of that product.
                Dictionary<KeyValuePair<string, string>, object[]> first = new Dictionary<KeyValuePair<string, string>, object[]>();
                foreach (var auditFieldValue in deviceInfoData)
                {
                    string identification = string.Empty;
                    object[] values;
                    // Fields whose object name matches none of the branches are skipped and add no
                    // row.
                    if (auditFieldValue.ObjectName == "antivirusproduct")
                    {
                        identification = auditFieldValue.InstanceName;
                        var kvp = new KeyValuePair<string, string>(auditFieldValue.ObjectName, identification);
                        if (first.ContainsKey(kvp))
                        {
                            // Arrays are reference types, so changes to values below go straight
                            // into the stored entry.
                            values = first[kvp];
                        }
                        else
                        {
                            values = new object[4];
                            values[0] = Resources.securitycenter_producttype_antivirus;
                            values[1] = identification;
                            first.Add(kvp, values);
                        }
                        if (auditFieldValue.PropertyName == "onAccessScanningEnabled")
                        {
                            // The comparison ignores case, so "True" or "TRUE" gives a check. Any
                            // other value gives a cross, and so does null, because String.Compare
                            // ranks null below any string.
                            values[2] = String.Compare(auditFieldValue.Value, "true", true) == 0 ? Resources.check : Resources.cross;
                        }
                        if (auditFieldValue.PropertyName == "productUptoDate")
                        {
                            values[3] = String.Compare(auditFieldValue.Value, "true", true) == 0 ? Resources.check : Resources.cross;
                        }
                        first[kvp] = values;
                    }
                    else if (auditFieldValue.ObjectName == "antispywareproduct")
                    {
                        identification = auditFieldValue.InstanceName;
                        var kvp = new KeyValuePair<string, string>(auditFieldValue.ObjectName, identification);
                        if (first.ContainsKey(kvp))
                        {
                            values = first[kvp];
                        }
                        else
                        {
                            values = new object[4];
                            values[0] = Resources.securitycenter_producttype_antispyware;
                            values[1] = identification;
                            first.Add(kvp, values);
                        }
                        // Antispyware takes its enabled state from productEnabled, not from
                        // onAccessScanningEnabled as antivirus does.
                        if (auditFieldValue.PropertyName == "productEnabled")
                        {
                            values[2] = String.Compare(auditFieldValue.Value, "true", true) == 0 ? Resources.check : Resources.cross;
                        }
                        if (auditFieldValue.PropertyName == "productUptoDate")
                        {
                            values[3] = String.Compare(auditFieldValue.Value, "true", true) == 0 ? Resources.check : Resources.cross;
                        }
                        first[kvp] = values;
                    }
                    else if (auditFieldValue.ObjectName == "firewallproduct")
                    {
                        identification = auditFieldValue.InstanceName;
                        var kvp = new KeyValuePair<string, string>(auditFieldValue.ObjectName, identification);
                        if (first.ContainsKey(kvp))
                        {
                            values = first[kvp];
                        }
                        else
                        {
                            values = new object[4];
                            values[0] = Resources.securitycenter_producttype_firewall;
                            values[1] = identification;
                            first.Add(kvp, values);
                        }
                        // Firewall products set only the enabled slot, so their updated slot stays
                        // null and is shown empty.
                        if (auditFieldValue.PropertyName == "enabled")
                        {
                            values[2] = String.Compare(auditFieldValue.Value, "true", true) == 0 ? Resources.check : Resources.cross;
                        }
                        first[kvp] = values;
                    }
                    else if (auditFieldValue.ObjectName == "WindowsFirewall")
                    {
                        // The product name comes from resources rather than the instance name, so
                        // all WindowsFirewall fields merge into one row, whatever instance they
                        // carry.
                        identification = Resources.securitycenter_product_windowsfirewall;
                        var kvp = new KeyValuePair<string, string>(auditFieldValue.ObjectName, identification);
                        if (first.ContainsKey(kvp))
                        {
                            values = first[kvp];
                        }
                        else
                        {
                            values = new object[4];
                            values[0] = Resources.securitycenter_producttype_firewall;
                            values[1] = identification;
                            first.Add(kvp, values);
                        }
                        if (auditFieldValue.PropertyName == "Enabled")
                        {
                            values[2] = String.Compare(auditFieldValue.Value, "true", true) == 0 ? Resources.check : Resources.cross;
                        }
                        first[kvp] = values;
                    }
                    else if (auditFieldValue.ObjectName == "AutoUpdates")
                    {
                        // As with the Windows firewall, all AutoUpdates fields share one row under
                        // a fixed resource name.
                        identification = Resources.securitycenter_product_windowsupdate;
                        var kvp = new KeyValuePair<string, string>(auditFieldValue.ObjectName, identification);
                        if (first.ContainsKey(kvp))
                        {
                            values = first[kvp];
                        }
                        else
                        {
                            values = new object[4];
                            values[0] = Resources.securitycenter_producttype_windowsupdate;
                            values[1] = identification;
                            first.Add(kvp, values);
                        }
                        if (auditFieldValue.PropertyName == "Enabled")
                        {
                            values[2] = String.Compare(auditFieldValue.Value, "true", true) == 0 ? Resources.check : Resources.cross;
                        }
                        // A NotInstalled field shows a cross in the updated cell, whatever fields
                        // come before or after it; the other fields show a check until one does.
                        if (auditFieldValue.PropertyName == "NotInstalled")
                        {
                            values[3] = Resources.cross;
                            notUpdatedCount++;
                        }
                        else if (values[3] == null)
                        {
                            values[3] = Resources.check;
                        }
                        first[kvp] = values;
                    }
                }

                // The grid is cleared only after all the input has been read, so no rows are
                // removed while the data is still being collected.
                Clear();
                foreach (var values in first.Values)
                {
                    // Rows.Add() with no arguments appends an empty row and returns its index,
                    // which is used here to get the row itself.
                    var row = gridSecurityCenter.Rows[gridSecurityCenter.Rows.Add()];
                    row.Cells[0].Value = values[0];
                    row.Cells[1].Value = values[1];
                    row.Cells[2].Value = values[2];
                    // An image cell with no value normally draws a missing-image icon. Setting
                    // NullValue to null makes the cell draw nothing instead.
                    if (values[3] == null)
                    {
                        row.Cells[3].Style.NullValue = null;
                    }
                    else
                    {
                        row.Cells[3].Value = values[3];
                    }
                }
            }
        }

        /// <summary>
        /// This is set while column widths are being changed, so a resize that those changes
        /// trigger does not run the width logic again.
        /// </summary>
        private bool _resizing;

        private void handleResize(object sender)
        {
            if (!_resizing)
            {
                _resizing = true;
                // If the sender is not a ListView, nothing is resized.
                ListView list = sender as ListView;
                if (list != null)
                {
                    int totalWidth = 0;
                    for (int i = 0; i < list.Columns.Count; ++i)
                    {
                        // widths specified in percentages
                        if (list.Columns[i].Tag != null)
                        {
                            // The Tag holds a percentage of the client width, and the cast drops
                            // any fraction. For example, a Tag of 30 on a width of 400 gives 0.30
                            // × 400 = 120 pixels. Columns with a null Tag keep their width and are
                            // not added to the running total.
                            var columnWidth = (int)((float)(Convert.ToDouble(list.Columns[i].Tag) / 100.0) * list.ClientRectangle.Width);
                            totalWidth += columnWidth;
                            if (totalWidth > list.ClientRectangle.Width)
                            {
                                // Any overflow is cut from the column that crosses the edge. For
                                // example, Tags of 60 and 50 on a width of 400 give 240, then 200
                                // with a total of 440, so the second column is cut to 160.
                                columnWidth -= (totalWidth - list.ClientRectangle.Width);
                            }
                            list.Columns[i].Width = columnWidth;
                        }
                    }
                }
            }
            // The flag is cleared on every exit path, so the next resize event is handled again.
            _resizing = false;
        }
    }
}
