/*
 * Shows the licence window and checks its load step: a key of four groups of four uppercase hex
 * digits and a status that begins with the refusal. The name and due date must stay empty, and
 * closing must dispose the window.
 */
using System.Text.RegularExpressions;
using LordaNia;
using Xunit;

public class LicenceTests
{
    [Fact]
    public void LoadShowsThisMachinesKeyAndTheRefusal()
    {
        var licenca = new FrmLicenciar();
        licenca.Show();

        Assert.Matches(new Regex("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$"), licenca.lc_chave.Text);
        Assert.StartsWith("Recusada", licenca.lc_status.Text);
        Assert.Equal("", licenca.lc_nome.Text);
        Assert.Equal("", licenca.lc_data_vencimento.Text);

        // With IsCloseLicense other than -1, closing ends only the window.
        licenca.Close();
        Assert.True(licenca.IsDisposed);
    }
}
