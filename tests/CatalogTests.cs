/*
 * Drives the supplier (BLAF), client (BLAG) and company (BLAH) screens through CLS_MenuOptions and
 * checks what a later opening of the same screen shows. Each test empties the database and builds
 * the structure with CHKBlackListsNET first, except the one that checks the error raised when that
 * step is skipped. Open hands the visible form to a callback. The callback fills text boxes found
 * by name, clicks buttons with PerformClick and reads the grid back as "RFC|RazonSocial" strings.
 */
using System.Linq;
using System.Windows.Forms;
using BlackListsNET.Classes;
using LORVAVEX.MINETRA.Satelites.BlackListsNET.Core.BusinessLayer;
using LORVAVEX.MINETRA.WinForms.eBook.Forms;
using Xunit;

namespace BlackListsNET.Tests
{
    public class CatalogTests
    {
        [Fact]
        public void SuppliersAreAddedEditedDeletedAndFoundOnReopening()
        {
            UiTest.EmptyDatabase();
            new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            Catalog("BLAF", f =>
            {
                // The RFC is typed in lower case, but the final assert expects it in upper case,
                // so adding is expected to store it upper-cased.
                Add(f, "aaa010101aaa", "Proveedor Uno");
                Add(f, "BBB020202BB2", "Proveedor Dos");
                Add(f, "CCC030303CC3", "Proveedor Tres");
                // Row indexes follow the grid's order after the three adds: row 1 is the second
                // supplier, which gets renamed, and row 2 is the third, which is deleted.
                Select(f, 1);
                Ctl<TextBox>(f, "RazonSocialTextBox").Text = "Proveedor Dos SA";
                Ctl<Button>(f, "GuardarButton").PerformClick();
                Select(f, 2);
                Ctl<Button>(f, "EliminarButton").PerformClick();
            });
            string[] rows = null;
            Catalog("BLAF", f => rows = Rows(f));
            Assert.Equal(new[] { "AAA010101AAA|Proveedor Uno", "BBB020202BB2|Proveedor Dos SA" }, rows);
        }

        [Fact]
        public void ClientsAreKeptApartFromSuppliers()
        {
            UiTest.EmptyDatabase();
            new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            Catalog("BLAF", f => Add(f, "AAA010101AAA", "Proveedor Uno"));
            // BLAG is opened after a supplier was added under BLAF, so reading back only the
            // client shows that the two codes list separate sets.
            Catalog("BLAG", f => Add(f, "DDD040404DD4", "Cliente Uno"));
            string[] rows = null;
            Catalog("BLAG", f => rows = Rows(f));
            Assert.Equal(new[] { "DDD040404DD4|Cliente Uno" }, rows);
        }

        [Fact]
        public void CompanyDataIsSavedAndReloaded()
        {
            UiTest.EmptyDatabase();
            new CHKBlackListsNET().ExecuteAssemblyBookStructure();
            string[] shown = null;
            Company(f => { Fill(f, "EMP010101AB1", "Empresa Uno", "Calle 1"); Ctl<Button>(f, "GuardarButton").PerformClick(); });
            // This opening changes only the name. The final read then shows whether saving kept
            // the RFC and address stored by the first opening.
            Company(f => { Ctl<TextBox>(f, "RazonSocialTextBox").Text = "Empresa Uno SA"; Ctl<Button>(f, "GuardarButton").PerformClick(); });
            Company(f => shown = new[] { "RFCTextBox", "RazonSocialTextBox", "DomicilioTextBox" }.Select(n => Ctl<TextBox>(f, n).Text).ToArray());
            Assert.Equal(new[] { "EMP010101AB1", "Empresa Uno SA", "Calle 1" }, shown);
        }

        [Fact]
        public void CatalogueWithoutTheCheckSaysTheBookIsMissing()
        {
            UiTest.EmptyDatabase();
            var ex = Assert.ThrowsAny<System.Exception>(() => new CLS_MenuOptions("BLAF").PerformOption());
            Assert.Equal("CLS_ MenuOption: No se ha encontrado el book.", ex.Message);
        }

        private static void Catalog(string code, System.Action<xEBC860010> act) => Open(code, act);

        private static void Company(System.Action<xEBC110014> act) => Open("BLAH", act);

        private static void Open<T>(string code, System.Action<T> act) where T : Form
        {
            // The predicate returns false until a visible form of type T exists, then runs act
            // once on it and returns true.
            UiTest.Drive(() => new CLS_MenuOptions(code).PerformOption(), () =>
            {
                T f = UiTest.Find<T>();
                if (f == null || !f.Visible) return false;
                act(f);
                return true;
            });
        }

        /// <summary>
        /// The search includes nested child controls. Single throws when the name is missing or
        /// matches more than one control, and the cast throws on a wrong type.
        /// </summary>
        private static T Ctl<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        private static void Fill(Form f, params string[] texts)
        {
            string[] names = { "RFCTextBox", "RazonSocialTextBox", "DomicilioTextBox" };
            // Only as many boxes as there are texts are filled, in this order, so Add's two texts
            // leave DomicilioTextBox unchanged.
            for (int i = 0; i < texts.Length; i++) Ctl<TextBox>(f, names[i]).Text = texts[i];
        }

        private static void Add(Form f, string rfc, string razonSocial)
        {
            Fill(f, rfc, razonSocial);
            Ctl<Button>(f, "AgregarButton").PerformClick();
        }

        private static void Select(Form f, int row)
        {
            var grid = Ctl<DataGridView>(f, "EmpresasGridView");
            // Setting CurrentCell to the row's first cell makes it the grid's current row, which
            // the next Guardar or Eliminar click is expected to act on.
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        private static string[] Rows(Form f) =>
            Ctl<DataGridView>(f, "EmpresasGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RFC"].Value + "|" + r.Cells["RazonSocial"].Value).ToArray();
    }
}
