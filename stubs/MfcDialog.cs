// Stand-in for MFC's CDialog on Windows Forms: construction from a template id, DoModal as a
// modal Form holding the template's controls, OK (the data exchange saves, and a refused value
// keeps the dialog open) and Cancel, UpdateData, DDX_Text for a text and for a number.
// A dialog's table of virtual functions: slot 0 GetRuntimeClass, 1 GetMessageMap, 2 DoDataExchange.
using System;
using System.Globalization;
using System.Windows.Forms;

internal unsafe partial class Module1
{
    internal const int IDOK = 1, IDCANCEL = 2;

    /// <summary>CDialog::CDialog(UINT, CWnd*): keeps the template id and the parent.</summary>
    internal static int CDialogConstruct(CDialog* dialog, ushort templateId, CWnd* parent)
    {
        dialog->templateId = templateId;
        dialog->parent = (int)parent;
        return (int)dialog;
    }

    /// <summary>CDialog::~CDialog: its window, if still there, goes.</summary>
    internal static void CDialogDestruct(CDialog* dialog)
    {
        AfxWindow(dialog->hWnd)?.Dispose();
        windows.Remove(dialog->hWnd);
        dialog->hWnd = 0;
    }

    /// <summary>Makes the dialog's window from its template: a label for each static text, a text box for each edit control (tagged with its id), OK and Cancel.</summary>
    internal static Form AfxCreateDialog(CDialog* dialog)
    {
        var template = DialogTemplate(dialog->templateId);
        var form = new Form
        {
            Text = template.caption,
            FormBorderStyle = FormBorderStyle.FixedDialog,
            StartPosition = FormStartPosition.CenterParent,
            ClientSize = new System.Drawing.Size(320, 60 + template.items.Length * 30),
            MinimizeBox = false,
            MaximizeBox = false,
        };
        int y = 12;
        foreach (var (id, edit, text) in template.items)
        {
            Control control = edit ? new TextBox() : (Control)new Label { Text = text };
            control.Tag = id;
            control.SetBounds(12, y, 296, 22);
            form.Controls.Add(control);
            y += 30;
        }
        var ok = new Button { Text = "OK", Tag = IDOK };
        ok.SetBounds(140, y, 80, 26);
        var cancel = new Button { Text = "Cancel", Tag = IDCANCEL, DialogResult = DialogResult.Cancel };
        cancel.SetBounds(228, y, 80, 26);
        form.Controls.Add(ok);
        form.Controls.Add(cancel);
        form.AcceptButton = ok;
        form.CancelButton = cancel;
        IntPtr address = (IntPtr)dialog;
        ok.Click += (sender, args) =>
        {
            // CDialog::OnOK: the data exchange saves; only then does the dialog end with IDOK.
            if (AfxUpdateData((CDialog*)address, true))
            {
                form.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(form, "Please enter a number.", form.Text);
            }
        };
        AfxAttach((CWnd*)dialog, form);
        return form;
    }

    /// <summary>CWnd::UpdateData: the dialog's DoDataExchange in the given direction; false when a value was refused.</summary>
    internal static bool AfxUpdateData(CDialog* dialog, bool save)
    {
        var exchange = new CDataExchange { m_bSaveAndValidate = save ? 1 : 0, dialog = (int)dialog };
        ((delegate*<CDialog*, CDataExchange*, void>)Virtual(dialog, 2))(dialog, &exchange);
        return exchange.failed == 0;
    }

    /// <summary>CDialog::DoModal: the window shows until OK or Cancel; IDOK or IDCANCEL.</summary>
    internal static int AfxDoModal(CDialog* dialog)
    {
        using (Form form = AfxCreateDialog(dialog))
        {
            AfxUpdateData(dialog, false);
            Control owner = mainWnd != null ? AfxWindow(mainWnd->hWnd) : null;
            DialogResult result = owner != null ? form.ShowDialog(owner) : form.ShowDialog();
            windows.Remove(dialog->hWnd);
            dialog->hWnd = 0;
            return result == DialogResult.OK ? IDOK : IDCANCEL;
        }
    }

    private static Control DialogItem(CDataExchange* pDX, int id)
    {
        foreach (Control control in AfxWindow(((CDialog*)pDX->dialog)->hWnd).Controls)
        {
            if (control.Tag is int tag && tag == id)
            {
                return control;
            }
        }
        throw new ArgumentException("no control " + id + " in the dialog");
    }

    /// <summary>DDX_Text for a CString: the control's text and the field, in the exchange's direction.</summary>
    internal static void DDX_Text(CDataExchange* pDX, int id, ATL.CString* value)
    {
        Control control = DialogItem(pDX, id);
        if (pDX->m_bSaveAndValidate != 0)
        {
            CStringSet(value, control.Text);
        }
        else
        {
            control.Text = CStringText(value);
        }
    }

    /// <summary>DDX_Text for a double: a text that does not parse as a number is refused and the field keeps its value.</summary>
    internal static void DDX_Text(CDataExchange* pDX, int id, double* value)
    {
        Control control = DialogItem(pDX, id);
        if (pDX->m_bSaveAndValidate == 0)
        {
            control.Text = (*value).ToString("R", CultureInfo.InvariantCulture);
        }
        else if (double.TryParse(control.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
        {
            *value = number;
        }
        else
        {
            pDX->failed = 1;
            control.Focus();
        }
    }
}
