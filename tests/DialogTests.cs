/*
 * Checks the dialog data exchange round trip: a dialog is opened as a form, its fields are pushed
 * into the controls, one control's text is set as if typed, and the text is pulled back into the
 * dialog object, where the tests read it.
 */
using System.Linq;
using System.Windows.Forms;
using JeuDeMaterielAuthentique;
using Xunit;

public unsafe class DialogTests
{
    private static bool Exchange(CDialog* dialog, int id, string typed)
    {
        using (Form form = Module1.AfxCreateDialog(dialog))
        {
            Assert.True(Module1.AfxUpdateData(dialog, false));
            // The control is found by a Tag holding the id, and Single throws unless exactly one
            // control carries it.
            form.Controls.Cast<Control>().Single(control => control.Tag is int tag && tag == id).Text = typed;
            return Module1.AfxUpdateData(dialog, true);
        }
    }

    [Fact]
    public void LoginKeepsWhatIsTyped()
    {
        var dialog = Module1.LoginDialogConstruct((CLoginDialog*)Module1.@new(120), null);
        Assert.True(Exchange((CDialog*)dialog, 1000, "alice"));
        Assert.Equal("alice", Module1.CStringText(&dialog->login));
        Assert.True(Exchange((CDialog*)dialog, 1000, "Jos\u00e9"));
        Assert.Equal("Jos\u00e9", Module1.CStringText(&dialog->login));
    }

    [Fact]
    public void CalculatorKeepsTheNumberTyped()
    {
        var dialog = Module1.CalculatorConstruct((CCalculatorDlg*)Module1.@new(160), null);
        Assert.True(Exchange((CDialog*)dialog, 1002, "3.25"));
        Assert.Equal(3.25, *(double*)((byte*)dialog + 152));
    }

    [Fact]
    public void CalculatorRefusesTextThatIsNoNumber()
    {
        var dialog = Module1.CalculatorConstruct((CCalculatorDlg*)Module1.@new(160), null);
        *(double*)((byte*)dialog + 152) = 7;
        // The value 7 is written first so that the failed exchanges can be seen to leave it
        // untouched.
        Assert.False(Exchange((CDialog*)dialog, 1002, "seven"));
        Assert.False(Exchange((CDialog*)dialog, 1002, ""));
        Assert.Equal(7, *(double*)((byte*)dialog + 152));
    }
}
